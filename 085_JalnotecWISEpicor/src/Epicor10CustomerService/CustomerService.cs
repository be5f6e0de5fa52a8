#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustBankRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustBankRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AgreeExpDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgreeRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowAsAltRemitToBankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankBranchCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankBranchCodeDescBankBranchCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankBranchCodeDescDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankPersonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankRegionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorrespAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IBANCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalBICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameOnAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PMUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayMethodNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PayMethodSummarizePerCustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PayMethodTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryBankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransPersonNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransPersonName2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransPersonName3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransPersonName4Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransPersonName5Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address1 {
            get {
                return this.Address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address1Field, value) != true)) {
                    this.Address1Field = value;
                    this.RaisePropertyChanged("Address1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address3 {
            get {
                return this.Address3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address3Field, value) != true)) {
                    this.Address3Field = value;
                    this.RaisePropertyChanged("Address3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AgreeExpDate {
            get {
                return this.AgreeExpDateField;
            }
            set {
                if ((this.AgreeExpDateField.Equals(value) != true)) {
                    this.AgreeExpDateField = value;
                    this.RaisePropertyChanged("AgreeExpDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgreeRef {
            get {
                return this.AgreeRefField;
            }
            set {
                if ((object.ReferenceEquals(this.AgreeRefField, value) != true)) {
                    this.AgreeRefField = value;
                    this.RaisePropertyChanged("AgreeRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAsAltRemitToBank {
            get {
                return this.AllowAsAltRemitToBankField;
            }
            set {
                if ((this.AllowAsAltRemitToBankField.Equals(value) != true)) {
                    this.AllowAsAltRemitToBankField = value;
                    this.RaisePropertyChanged("AllowAsAltRemitToBank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctNumber {
            get {
                return this.BankAcctNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BankAcctNumberField, value) != true)) {
                    this.BankAcctNumberField = value;
                    this.RaisePropertyChanged("BankAcctNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankBranchCode {
            get {
                return this.BankBranchCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BankBranchCodeField, value) != true)) {
                    this.BankBranchCodeField = value;
                    this.RaisePropertyChanged("BankBranchCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankBranchCodeDescBankBranchCode {
            get {
                return this.BankBranchCodeDescBankBranchCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BankBranchCodeDescBankBranchCodeField, value) != true)) {
                    this.BankBranchCodeDescBankBranchCodeField = value;
                    this.RaisePropertyChanged("BankBranchCodeDescBankBranchCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankBranchCodeDescDescription {
            get {
                return this.BankBranchCodeDescDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.BankBranchCodeDescDescriptionField, value) != true)) {
                    this.BankBranchCodeDescDescriptionField = value;
                    this.RaisePropertyChanged("BankBranchCodeDescDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankID {
            get {
                return this.BankIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BankIDField, value) != true)) {
                    this.BankIDField = value;
                    this.RaisePropertyChanged("BankID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankIdentifier {
            get {
                return this.BankIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.BankIdentifierField, value) != true)) {
                    this.BankIdentifierField = value;
                    this.RaisePropertyChanged("BankIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankName {
            get {
                return this.BankNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BankNameField, value) != true)) {
                    this.BankNameField = value;
                    this.RaisePropertyChanged("BankName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankPersonCode {
            get {
                return this.BankPersonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BankPersonCodeField, value) != true)) {
                    this.BankPersonCodeField = value;
                    this.RaisePropertyChanged("BankPersonCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankRegionType {
            get {
                return this.BankRegionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.BankRegionTypeField, value) != true)) {
                    this.BankRegionTypeField = value;
                    this.RaisePropertyChanged("BankRegionType");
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
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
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
        public string CorrespAccount {
            get {
                return this.CorrespAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.CorrespAccountField, value) != true)) {
                    this.CorrespAccountField = value;
                    this.RaisePropertyChanged("CorrespAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Country {
            get {
                return this.CountryField;
            }
            set {
                if ((this.CountryField.Equals(value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryName {
            get {
                return this.CountryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryNameField, value) != true)) {
                    this.CountryNameField = value;
                    this.RaisePropertyChanged("CountryName");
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
        public string IBANCode {
            get {
                return this.IBANCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IBANCodeField, value) != true)) {
                    this.IBANCodeField = value;
                    this.RaisePropertyChanged("IBANCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalName {
            get {
                return this.LegalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNameField, value) != true)) {
                    this.LegalNameField = value;
                    this.RaisePropertyChanged("LegalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalBIC {
            get {
                return this.LocalBICField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalBICField, value) != true)) {
                    this.LocalBICField = value;
                    this.RaisePropertyChanged("LocalBIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameOnAccount {
            get {
                return this.NameOnAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.NameOnAccountField, value) != true)) {
                    this.NameOnAccountField = value;
                    this.RaisePropertyChanged("NameOnAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PMUID {
            get {
                return this.PMUIDField;
            }
            set {
                if ((this.PMUIDField.Equals(value) != true)) {
                    this.PMUIDField = value;
                    this.RaisePropertyChanged("PMUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayMethodName {
            get {
                return this.PayMethodNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PayMethodNameField, value) != true)) {
                    this.PayMethodNameField = value;
                    this.RaisePropertyChanged("PayMethodName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PayMethodSummarizePerCustomer {
            get {
                return this.PayMethodSummarizePerCustomerField;
            }
            set {
                if ((this.PayMethodSummarizePerCustomerField.Equals(value) != true)) {
                    this.PayMethodSummarizePerCustomerField = value;
                    this.RaisePropertyChanged("PayMethodSummarizePerCustomer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayMethodType {
            get {
                return this.PayMethodTypeField;
            }
            set {
                if ((this.PayMethodTypeField.Equals(value) != true)) {
                    this.PayMethodTypeField = value;
                    this.RaisePropertyChanged("PayMethodType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode {
            get {
                return this.PostalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PostalCodeField, value) != true)) {
                    this.PostalCodeField = value;
                    this.RaisePropertyChanged("PostalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryBank {
            get {
                return this.PrimaryBankField;
            }
            set {
                if ((this.PrimaryBankField.Equals(value) != true)) {
                    this.PrimaryBankField = value;
                    this.RaisePropertyChanged("PrimaryBank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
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
        public string TransPersonName {
            get {
                return this.TransPersonNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TransPersonNameField, value) != true)) {
                    this.TransPersonNameField = value;
                    this.RaisePropertyChanged("TransPersonName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransPersonName2 {
            get {
                return this.TransPersonName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransPersonName2Field, value) != true)) {
                    this.TransPersonName2Field = value;
                    this.RaisePropertyChanged("TransPersonName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransPersonName3 {
            get {
                return this.TransPersonName3Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransPersonName3Field, value) != true)) {
                    this.TransPersonName3Field = value;
                    this.RaisePropertyChanged("TransPersonName3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransPersonName4 {
            get {
                return this.TransPersonName4Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransPersonName4Field, value) != true)) {
                    this.TransPersonName4Field = value;
                    this.RaisePropertyChanged("TransPersonName4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransPersonName5 {
            get {
                return this.TransPersonName5Field;
            }
            set {
                if ((object.ReferenceEquals(this.TransPersonName5Field, value) != true)) {
                    this.TransPersonName5Field = value;
                    this.RaisePropertyChanged("TransPersonName5");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustBillToRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustBillToRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddrListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BTConPrcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BTCreditHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BTCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTFaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTLegalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DefaultBillToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlbFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlbLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InvoiceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrgRegCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OurBankCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegReasonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddrList {
            get {
                return this.BTAddrListField;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddrListField, value) != true)) {
                    this.BTAddrListField = value;
                    this.RaisePropertyChanged("BTAddrList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress1 {
            get {
                return this.BTAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddress1Field, value) != true)) {
                    this.BTAddress1Field = value;
                    this.RaisePropertyChanged("BTAddress1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress2 {
            get {
                return this.BTAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddress2Field, value) != true)) {
                    this.BTAddress2Field = value;
                    this.RaisePropertyChanged("BTAddress2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress3 {
            get {
                return this.BTAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddress3Field, value) != true)) {
                    this.BTAddress3Field = value;
                    this.RaisePropertyChanged("BTAddress3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCity {
            get {
                return this.BTCityField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCityField, value) != true)) {
                    this.BTCityField = value;
                    this.RaisePropertyChanged("BTCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BTConPrc {
            get {
                return this.BTConPrcField;
            }
            set {
                if ((this.BTConPrcField.Equals(value) != true)) {
                    this.BTConPrcField = value;
                    this.RaisePropertyChanged("BTConPrc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTContactName {
            get {
                return this.BTContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BTContactNameField, value) != true)) {
                    this.BTContactNameField = value;
                    this.RaisePropertyChanged("BTContactName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCountry {
            get {
                return this.BTCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCountryField, value) != true)) {
                    this.BTCountryField = value;
                    this.RaisePropertyChanged("BTCountry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BTCreditHold {
            get {
                return this.BTCreditHoldField;
            }
            set {
                if ((this.BTCreditHoldField.Equals(value) != true)) {
                    this.BTCreditHoldField = value;
                    this.RaisePropertyChanged("BTCreditHold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCustID {
            get {
                return this.BTCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCustIDField, value) != true)) {
                    this.BTCustIDField = value;
                    this.RaisePropertyChanged("BTCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BTCustNum {
            get {
                return this.BTCustNumField;
            }
            set {
                if ((this.BTCustNumField.Equals(value) != true)) {
                    this.BTCustNumField = value;
                    this.RaisePropertyChanged("BTCustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCustomerName {
            get {
                return this.BTCustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCustomerNameField, value) != true)) {
                    this.BTCustomerNameField = value;
                    this.RaisePropertyChanged("BTCustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTFaxNum {
            get {
                return this.BTFaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BTFaxNumField, value) != true)) {
                    this.BTFaxNumField = value;
                    this.RaisePropertyChanged("BTFaxNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTLegalName {
            get {
                return this.BTLegalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BTLegalNameField, value) != true)) {
                    this.BTLegalNameField = value;
                    this.RaisePropertyChanged("BTLegalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTPhoneNum {
            get {
                return this.BTPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BTPhoneNumField, value) != true)) {
                    this.BTPhoneNumField = value;
                    this.RaisePropertyChanged("BTPhoneNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTState {
            get {
                return this.BTStateField;
            }
            set {
                if ((object.ReferenceEquals(this.BTStateField, value) != true)) {
                    this.BTStateField = value;
                    this.RaisePropertyChanged("BTState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTZip {
            get {
                return this.BTZipField;
            }
            set {
                if ((object.ReferenceEquals(this.BTZipField, value) != true)) {
                    this.BTZipField = value;
                    this.RaisePropertyChanged("BTZip");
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
        public System.Nullable<System.DateTime> ChangeDate {
            get {
                return this.ChangeDateField;
            }
            set {
                if ((this.ChangeDateField.Equals(value) != true)) {
                    this.ChangeDateField = value;
                    this.RaisePropertyChanged("ChangeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChangeTime {
            get {
                return this.ChangeTimeField;
            }
            set {
                if ((this.ChangeTimeField.Equals(value) != true)) {
                    this.ChangeTimeField = value;
                    this.RaisePropertyChanged("ChangeTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangedBy {
            get {
                return this.ChangedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangedByField, value) != true)) {
                    this.ChangedByField = value;
                    this.RaisePropertyChanged("ChangedBy");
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
        public string CustID {
            get {
                return this.CustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustIDField, value) != true)) {
                    this.CustIDField = value;
                    this.RaisePropertyChanged("CustID");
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
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultBillTo {
            get {
                return this.DefaultBillToField;
            }
            set {
                if ((this.DefaultBillToField.Equals(value) != true)) {
                    this.DefaultBillToField = value;
                    this.RaisePropertyChanged("DefaultBillTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlbFlag {
            get {
                return this.GlbFlagField;
            }
            set {
                if ((this.GlbFlagField.Equals(value) != true)) {
                    this.GlbFlagField = value;
                    this.RaisePropertyChanged("GlbFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlbLink {
            get {
                return this.GlbLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbLinkField, value) != true)) {
                    this.GlbLinkField = value;
                    this.RaisePropertyChanged("GlbLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvoiceAddress {
            get {
                return this.InvoiceAddressField;
            }
            set {
                if ((this.InvoiceAddressField.Equals(value) != true)) {
                    this.InvoiceAddressField = value;
                    this.RaisePropertyChanged("InvoiceAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrgRegCode {
            get {
                return this.OrgRegCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OrgRegCodeField, value) != true)) {
                    this.OrgRegCodeField = value;
                    this.RaisePropertyChanged("OrgRegCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OurBankCode {
            get {
                return this.OurBankCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OurBankCodeField, value) != true)) {
                    this.OurBankCodeField = value;
                    this.RaisePropertyChanged("OurBankCode");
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
        public string TaxRegReason {
            get {
                return this.TaxRegReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRegReasonField, value) != true)) {
                    this.TaxRegReasonField = value;
                    this.RaisePropertyChanged("TaxRegReason");
                }
            }
        }
    }
}

#pragma warning restore 1591
