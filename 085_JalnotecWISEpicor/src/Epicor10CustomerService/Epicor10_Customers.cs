namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GlbCustCredRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public partial class GlbCustCredRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ARLOCTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ARTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocARLOCTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocARTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocPITotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocSOTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMsgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtCompNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GlbCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNAExceedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNAOwnCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNAParentsCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNAPoolCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNASharedCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlobalCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NAExceedLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NAOwnCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NAParentsCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NAPoolCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NASharedCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PITotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ParentCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SOTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalInvoicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalOrdersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalPayInsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> UpdateDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ARLOCTotal {
            get {
                return this.ARLOCTotalField;
            }
            set {
                if ((this.ARLOCTotalField.Equals(value) != true)) {
                    this.ARLOCTotalField = value;
                    this.RaisePropertyChanged("ARLOCTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ARTotal {
            get {
                return this.ARTotalField;
            }
            set {
                if ((this.ARTotalField.Equals(value) != true)) {
                    this.ARTotalField = value;
                    this.RaisePropertyChanged("ARTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCode {
            get {
                return this.CurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeField, value) != true)) {
                    this.CurrencyCodeField = value;
                    this.RaisePropertyChanged("CurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocARLOCTotal {
            get {
                return this.DocARLOCTotalField;
            }
            set {
                if ((this.DocARLOCTotalField.Equals(value) != true)) {
                    this.DocARLOCTotalField = value;
                    this.RaisePropertyChanged("DocARLOCTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocARTotal {
            get {
                return this.DocARTotalField;
            }
            set {
                if ((this.DocARTotalField.Equals(value) != true)) {
                    this.DocARTotalField = value;
                    this.RaisePropertyChanged("DocARTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocPITotal {
            get {
                return this.DocPITotalField;
            }
            set {
                if ((this.DocPITotalField.Equals(value) != true)) {
                    this.DocPITotalField = value;
                    this.RaisePropertyChanged("DocPITotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocSOTotal {
            get {
                return this.DocSOTotalField;
            }
            set {
                if ((this.DocSOTotalField.Equals(value) != true)) {
                    this.DocSOTotalField = value;
                    this.RaisePropertyChanged("DocSOTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMsg {
            get {
                return this.ErrorMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMsgField, value) != true)) {
                    this.ErrorMsgField = value;
                    this.RaisePropertyChanged("ErrorMsg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtCompName {
            get {
                return this.ExtCompNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtCompNameField, value) != true)) {
                    this.ExtCompNameField = value;
                    this.RaisePropertyChanged("ExtCompName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtCompany {
            get {
                return this.ExtCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtCompanyField, value) != true)) {
                    this.ExtCompanyField = value;
                    this.RaisePropertyChanged("ExtCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GlbCustNum {
            get {
                return this.GlbCustNumField;
            }
            set {
                if ((this.GlbCustNumField.Equals(value) != true)) {
                    this.GlbCustNumField = value;
                    this.RaisePropertyChanged("GlbCustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAExceedLimit {
            get {
                return this.GlbNAExceedLimitField;
            }
            set {
                if ((this.GlbNAExceedLimitField.Equals(value) != true)) {
                    this.GlbNAExceedLimitField = value;
                    this.RaisePropertyChanged("GlbNAExceedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAOwnCreditUsed {
            get {
                return this.GlbNAOwnCreditUsedField;
            }
            set {
                if ((this.GlbNAOwnCreditUsedField.Equals(value) != true)) {
                    this.GlbNAOwnCreditUsedField = value;
                    this.RaisePropertyChanged("GlbNAOwnCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAParentsCreditUsed {
            get {
                return this.GlbNAParentsCreditUsedField;
            }
            set {
                if ((this.GlbNAParentsCreditUsedField.Equals(value) != true)) {
                    this.GlbNAParentsCreditUsedField = value;
                    this.RaisePropertyChanged("GlbNAParentsCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAPoolCreditUsed {
            get {
                return this.GlbNAPoolCreditUsedField;
            }
            set {
                if ((this.GlbNAPoolCreditUsedField.Equals(value) != true)) {
                    this.GlbNAPoolCreditUsedField = value;
                    this.RaisePropertyChanged("GlbNAPoolCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNASharedCreditUsed {
            get {
                return this.GlbNASharedCreditUsedField;
            }
            set {
                if ((this.GlbNASharedCreditUsedField.Equals(value) != true)) {
                    this.GlbNASharedCreditUsedField = value;
                    this.RaisePropertyChanged("GlbNASharedCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyCode {
            get {
                return this.GlobalCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GlobalCurrencyCodeField, value) != true)) {
                    this.GlobalCurrencyCodeField = value;
                    this.RaisePropertyChanged("GlobalCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAExceedLimit {
            get {
                return this.NAExceedLimitField;
            }
            set {
                if ((this.NAExceedLimitField.Equals(value) != true)) {
                    this.NAExceedLimitField = value;
                    this.RaisePropertyChanged("NAExceedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAOwnCreditUsed {
            get {
                return this.NAOwnCreditUsedField;
            }
            set {
                if ((this.NAOwnCreditUsedField.Equals(value) != true)) {
                    this.NAOwnCreditUsedField = value;
                    this.RaisePropertyChanged("NAOwnCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAParentsCreditUsed {
            get {
                return this.NAParentsCreditUsedField;
            }
            set {
                if ((this.NAParentsCreditUsedField.Equals(value) != true)) {
                    this.NAParentsCreditUsedField = value;
                    this.RaisePropertyChanged("NAParentsCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAPoolCreditUsed {
            get {
                return this.NAPoolCreditUsedField;
            }
            set {
                if ((this.NAPoolCreditUsedField.Equals(value) != true)) {
                    this.NAPoolCreditUsedField = value;
                    this.RaisePropertyChanged("NAPoolCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NASharedCreditUsed {
            get {
                return this.NASharedCreditUsedField;
            }
            set {
                if ((this.NASharedCreditUsedField.Equals(value) != true)) {
                    this.NASharedCreditUsedField = value;
                    this.RaisePropertyChanged("NASharedCreditUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PITotal {
            get {
                return this.PITotalField;
            }
            set {
                if ((this.PITotalField.Equals(value) != true)) {
                    this.PITotalField = value;
                    this.RaisePropertyChanged("PITotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentCustNum {
            get {
                return this.ParentCustNumField;
            }
            set {
                if ((this.ParentCustNumField.Equals(value) != true)) {
                    this.ParentCustNumField = value;
                    this.RaisePropertyChanged("ParentCustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SOTotal {
            get {
                return this.SOTotalField;
            }
            set {
                if ((this.SOTotalField.Equals(value) != true)) {
                    this.SOTotalField = value;
                    this.RaisePropertyChanged("SOTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalInvoices {
            get {
                return this.TotalInvoicesField;
            }
            set {
                if ((this.TotalInvoicesField.Equals(value) != true)) {
                    this.TotalInvoicesField = value;
                    this.RaisePropertyChanged("TotalInvoices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalOrders {
            get {
                return this.TotalOrdersField;
            }
            set {
                if ((this.TotalOrdersField.Equals(value) != true)) {
                    this.TotalOrdersField = value;
                    this.RaisePropertyChanged("TotalOrders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalPayIns {
            get {
                return this.TotalPayInsField;
            }
            set {
                if ((this.TotalPayInsField.Equals(value) != true)) {
                    this.TotalPayInsField = value;
                    this.RaisePropertyChanged("TotalPayIns");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> UpdateDate {
            get {
                return this.UpdateDateField;
            }
            set {
                if ((this.UpdateDateField.Equals(value) != true)) {
                    this.UpdateDateField = value;
                    this.RaisePropertyChanged("UpdateDate");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MangCustRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public partial class MangCustRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VendorNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumDefaultFOBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumTermsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumVendorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumZIPField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumBTName {
            get {
                return this.CustNumBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustNumBTNameField, value) != true)) {
                    this.CustNumBTNameField = value;
                    this.RaisePropertyChanged("CustNumBTName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumCustID {
            get {
                return this.CustNumCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustNumCustIDField, value) != true)) {
                    this.CustNumCustIDField = value;
                    this.RaisePropertyChanged("CustNumCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumName {
            get {
                return this.CustNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustNumNameField, value) != true)) {
                    this.CustNumNameField = value;
                    this.RaisePropertyChanged("CustNumName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VendorNum {
            get {
                return this.VendorNumField;
            }
            set {
                if ((this.VendorNumField.Equals(value) != true)) {
                    this.VendorNumField = value;
                    this.RaisePropertyChanged("VendorNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumAddress1 {
            get {
                return this.VendorNumAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumAddress1Field, value) != true)) {
                    this.VendorNumAddress1Field = value;
                    this.RaisePropertyChanged("VendorNumAddress1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumAddress2 {
            get {
                return this.VendorNumAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumAddress2Field, value) != true)) {
                    this.VendorNumAddress2Field = value;
                    this.RaisePropertyChanged("VendorNumAddress2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumAddress3 {
            get {
                return this.VendorNumAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumAddress3Field, value) != true)) {
                    this.VendorNumAddress3Field = value;
                    this.RaisePropertyChanged("VendorNumAddress3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumCity {
            get {
                return this.VendorNumCityField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumCityField, value) != true)) {
                    this.VendorNumCityField = value;
                    this.RaisePropertyChanged("VendorNumCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumCountry {
            get {
                return this.VendorNumCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumCountryField, value) != true)) {
                    this.VendorNumCountryField = value;
                    this.RaisePropertyChanged("VendorNumCountry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumCurrencyCode {
            get {
                return this.VendorNumCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumCurrencyCodeField, value) != true)) {
                    this.VendorNumCurrencyCodeField = value;
                    this.RaisePropertyChanged("VendorNumCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumDefaultFOB {
            get {
                return this.VendorNumDefaultFOBField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumDefaultFOBField, value) != true)) {
                    this.VendorNumDefaultFOBField = value;
                    this.RaisePropertyChanged("VendorNumDefaultFOB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumName {
            get {
                return this.VendorNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumNameField, value) != true)) {
                    this.VendorNumNameField = value;
                    this.RaisePropertyChanged("VendorNumName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumState {
            get {
                return this.VendorNumStateField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumStateField, value) != true)) {
                    this.VendorNumStateField = value;
                    this.RaisePropertyChanged("VendorNumState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumTermsCode {
            get {
                return this.VendorNumTermsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumTermsCodeField, value) != true)) {
                    this.VendorNumTermsCodeField = value;
                    this.RaisePropertyChanged("VendorNumTermsCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumVendorID {
            get {
                return this.VendorNumVendorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumVendorIDField, value) != true)) {
                    this.VendorNumVendorIDField = value;
                    this.RaisePropertyChanged("VendorNumVendorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumZIP {
            get {
                return this.VendorNumZIPField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumZIPField, value) != true)) {
                    this.VendorNumZIPField = value;
                    this.RaisePropertyChanged("VendorNumZIP");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NAMemberRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public partial class NAMemberRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RlsClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TieredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TopCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TopCustNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TopCustNumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RlsClassCode {
            get {
                return this.RlsClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RlsClassCodeField, value) != true)) {
                    this.RlsClassCodeField = value;
                    this.RaisePropertyChanged("RlsClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Tiered {
            get {
                return this.TieredField;
            }
            set {
                if ((this.TieredField.Equals(value) != true)) {
                    this.TieredField = value;
                    this.RaisePropertyChanged("Tiered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TopCustID {
            get {
                return this.TopCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TopCustIDField, value) != true)) {
                    this.TopCustIDField = value;
                    this.RaisePropertyChanged("TopCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TopCustName {
            get {
                return this.TopCustNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TopCustNameField, value) != true)) {
                    this.TopCustNameField = value;
                    this.RaisePropertyChanged("TopCustName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TopCustNum {
            get {
                return this.TopCustNumField;
            }
            set {
                if ((this.TopCustNumField.Equals(value) != true)) {
                    this.TopCustNumField = value;
                    this.RaisePropertyChanged("TopCustNum");
                }
            }
        }
    }
}
