namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerAttchRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CustomerAttchRow : IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocTypeIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DrawDescField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DrawingSeqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PDMDocIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int XFileRefNumField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocTypeID {
            get {
                return this.DocTypeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DocTypeIDField, value) != true)) {
                    this.DocTypeIDField = value;
                    this.RaisePropertyChanged("DocTypeID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrawDesc {
            get {
                return this.DrawDescField;
            }
            set {
                if ((object.ReferenceEquals(this.DrawDescField, value) != true)) {
                    this.DrawDescField = value;
                    this.RaisePropertyChanged("DrawDesc");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DrawingSeq {
            get {
                return this.DrawingSeqField;
            }
            set {
                if ((this.DrawingSeqField.Equals(value) != true)) {
                    this.DrawingSeqField = value;
                    this.RaisePropertyChanged("DrawingSeq");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PDMDocID {
            get {
                return this.PDMDocIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PDMDocIDField, value) != true)) {
                    this.PDMDocIDField = value;
                    this.RaisePropertyChanged("PDMDocID");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XFileRefNum {
            get {
                return this.XFileRefNumField;
            }
            set {
                if ((this.XFileRefNumField.Equals(value) != true)) {
                    this.XFileRefNumField = value;
                    this.RaisePropertyChanged("XFileRefNum");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerDiscPriceLstRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CustomerDiscPriceLstRow : IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ListCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PriceListEndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PriceListListDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PriceListStartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int SeqNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListCode {
            get {
                return this.ListCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ListCodeField, value) != true)) {
                    this.ListCodeField = value;
                    this.RaisePropertyChanged("ListCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListEndDate {
            get {
                return this.PriceListEndDateField;
            }
            set {
                if ((this.PriceListEndDateField.Equals(value) != true)) {
                    this.PriceListEndDateField = value;
                    this.RaisePropertyChanged("PriceListEndDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceListListDescription {
            get {
                return this.PriceListListDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceListListDescriptionField, value) != true)) {
                    this.PriceListListDescriptionField = value;
                    this.RaisePropertyChanged("PriceListListDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListStartDate {
            get {
                return this.PriceListStartDateField;
            }
            set {
                if ((this.PriceListStartDateField.Equals(value) != true)) {
                    this.PriceListStartDateField = value;
                    this.RaisePropertyChanged("PriceListStartDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SeqNum {
            get {
                return this.SeqNumField;
            }
            set {
                if ((this.SeqNumField.Equals(value) != true)) {
                    this.SeqNumField = value;
                    this.RaisePropertyChanged("SeqNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum {
            get {
                return this.ShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true)) {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }
        
        /// <remarks/>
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
    }
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerDocsRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CustomerDocsRow : IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private string AcceptTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AltTradingPartnerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CheckForPartField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomerBTNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomerCustIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeleteCurrentReleasesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocDirectionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocumentNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocumentTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EDIPartValidationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MapIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OutBoundDocReqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OutboundAutomaticField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OutboundDocNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OutboundManualField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartOptionAvailListField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartOptionSelectedListField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TestRecordField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseCustPartField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseCustomerDefaultsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UsePartUPCField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AcceptType {
            get {
                return this.AcceptTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AcceptTypeField, value) != true)) {
                    this.AcceptTypeField = value;
                    this.RaisePropertyChanged("AcceptType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AltTradingPartnerName {
            get {
                return this.AltTradingPartnerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AltTradingPartnerNameField, value) != true)) {
                    this.AltTradingPartnerNameField = value;
                    this.RaisePropertyChanged("AltTradingPartnerName");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckForPart {
            get {
                return this.CheckForPartField;
            }
            set {
                if ((this.CheckForPartField.Equals(value) != true)) {
                    this.CheckForPartField = value;
                    this.RaisePropertyChanged("CheckForPart");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerBTName {
            get {
                return this.CustomerBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerBTNameField, value) != true)) {
                    this.CustomerBTNameField = value;
                    this.RaisePropertyChanged("CustomerBTName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCustID {
            get {
                return this.CustomerCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerCustIDField, value) != true)) {
                    this.CustomerCustIDField = value;
                    this.RaisePropertyChanged("CustomerCustID");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeleteCurrentReleases {
            get {
                return this.DeleteCurrentReleasesField;
            }
            set {
                if ((this.DeleteCurrentReleasesField.Equals(value) != true)) {
                    this.DeleteCurrentReleasesField = value;
                    this.RaisePropertyChanged("DeleteCurrentReleases");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocDirection {
            get {
                return this.DocDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DocDirectionField, value) != true)) {
                    this.DocDirectionField = value;
                    this.RaisePropertyChanged("DocDirection");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentName {
            get {
                return this.DocumentNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentNameField, value) != true)) {
                    this.DocumentNameField = value;
                    this.RaisePropertyChanged("DocumentName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentType {
            get {
                return this.DocumentTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentTypeField, value) != true)) {
                    this.DocumentTypeField = value;
                    this.RaisePropertyChanged("DocumentType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EDIPartValidation {
            get {
                return this.EDIPartValidationField;
            }
            set {
                if ((object.ReferenceEquals(this.EDIPartValidationField, value) != true)) {
                    this.EDIPartValidationField = value;
                    this.RaisePropertyChanged("EDIPartValidation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapID {
            get {
                return this.MapIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MapIDField, value) != true)) {
                    this.MapIDField = value;
                    this.RaisePropertyChanged("MapID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutBoundDocReq {
            get {
                return this.OutBoundDocReqField;
            }
            set {
                if ((this.OutBoundDocReqField.Equals(value) != true)) {
                    this.OutBoundDocReqField = value;
                    this.RaisePropertyChanged("OutBoundDocReq");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutboundAutomatic {
            get {
                return this.OutboundAutomaticField;
            }
            set {
                if ((this.OutboundAutomaticField.Equals(value) != true)) {
                    this.OutboundAutomaticField = value;
                    this.RaisePropertyChanged("OutboundAutomatic");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutboundDocName {
            get {
                return this.OutboundDocNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OutboundDocNameField, value) != true)) {
                    this.OutboundDocNameField = value;
                    this.RaisePropertyChanged("OutboundDocName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutboundManual {
            get {
                return this.OutboundManualField;
            }
            set {
                if ((this.OutboundManualField.Equals(value) != true)) {
                    this.OutboundManualField = value;
                    this.RaisePropertyChanged("OutboundManual");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartOptionAvailList {
            get {
                return this.PartOptionAvailListField;
            }
            set {
                if ((object.ReferenceEquals(this.PartOptionAvailListField, value) != true)) {
                    this.PartOptionAvailListField = value;
                    this.RaisePropertyChanged("PartOptionAvailList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartOptionSelectedList {
            get {
                return this.PartOptionSelectedListField;
            }
            set {
                if ((object.ReferenceEquals(this.PartOptionSelectedListField, value) != true)) {
                    this.PartOptionSelectedListField = value;
                    this.RaisePropertyChanged("PartOptionSelectedList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum {
            get {
                return this.ShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true)) {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TestRecord {
            get {
                return this.TestRecordField;
            }
            set {
                if ((this.TestRecordField.Equals(value) != true)) {
                    this.TestRecordField = value;
                    this.RaisePropertyChanged("TestRecord");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCustPart {
            get {
                return this.UseCustPartField;
            }
            set {
                if ((this.UseCustPartField.Equals(value) != true)) {
                    this.UseCustPartField = value;
                    this.RaisePropertyChanged("UseCustPart");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCustomerDefaults {
            get {
                return this.UseCustomerDefaultsField;
            }
            set {
                if ((this.UseCustomerDefaultsField.Equals(value) != true)) {
                    this.UseCustomerDefaultsField = value;
                    this.RaisePropertyChanged("UseCustomerDefaults");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsePartUPC {
            get {
                return this.UsePartUPCField;
            }
            set {
                if ((this.UsePartUPCField.Equals(value) != true)) {
                    this.UsePartUPCField = value;
                    this.RaisePropertyChanged("UsePartUPC");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerDocsSHRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CustomerDocsSHRow : IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private string AcceptTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AltTradingPartnerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CheckForPartField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DeleteCurrentReleasesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocDirectionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocumentNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DocumentTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EDIPartValidationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MapIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OutBoundDocReqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OutboundAutomaticField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OutboundDocNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OutboundManualField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartOptionAvailListField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartOptionSelectedListField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TestRecordField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseCustPartField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UseCustomerDefaultsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UsePartUPCField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AcceptType {
            get {
                return this.AcceptTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AcceptTypeField, value) != true)) {
                    this.AcceptTypeField = value;
                    this.RaisePropertyChanged("AcceptType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AltTradingPartnerName {
            get {
                return this.AltTradingPartnerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AltTradingPartnerNameField, value) != true)) {
                    this.AltTradingPartnerNameField = value;
                    this.RaisePropertyChanged("AltTradingPartnerName");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckForPart {
            get {
                return this.CheckForPartField;
            }
            set {
                if ((this.CheckForPartField.Equals(value) != true)) {
                    this.CheckForPartField = value;
                    this.RaisePropertyChanged("CheckForPart");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeleteCurrentReleases {
            get {
                return this.DeleteCurrentReleasesField;
            }
            set {
                if ((this.DeleteCurrentReleasesField.Equals(value) != true)) {
                    this.DeleteCurrentReleasesField = value;
                    this.RaisePropertyChanged("DeleteCurrentReleases");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocDirection {
            get {
                return this.DocDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DocDirectionField, value) != true)) {
                    this.DocDirectionField = value;
                    this.RaisePropertyChanged("DocDirection");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentName {
            get {
                return this.DocumentNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentNameField, value) != true)) {
                    this.DocumentNameField = value;
                    this.RaisePropertyChanged("DocumentName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentType {
            get {
                return this.DocumentTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentTypeField, value) != true)) {
                    this.DocumentTypeField = value;
                    this.RaisePropertyChanged("DocumentType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EDIPartValidation {
            get {
                return this.EDIPartValidationField;
            }
            set {
                if ((object.ReferenceEquals(this.EDIPartValidationField, value) != true)) {
                    this.EDIPartValidationField = value;
                    this.RaisePropertyChanged("EDIPartValidation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapID {
            get {
                return this.MapIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MapIDField, value) != true)) {
                    this.MapIDField = value;
                    this.RaisePropertyChanged("MapID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutBoundDocReq {
            get {
                return this.OutBoundDocReqField;
            }
            set {
                if ((this.OutBoundDocReqField.Equals(value) != true)) {
                    this.OutBoundDocReqField = value;
                    this.RaisePropertyChanged("OutBoundDocReq");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutboundAutomatic {
            get {
                return this.OutboundAutomaticField;
            }
            set {
                if ((this.OutboundAutomaticField.Equals(value) != true)) {
                    this.OutboundAutomaticField = value;
                    this.RaisePropertyChanged("OutboundAutomatic");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutboundDocName {
            get {
                return this.OutboundDocNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OutboundDocNameField, value) != true)) {
                    this.OutboundDocNameField = value;
                    this.RaisePropertyChanged("OutboundDocName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutboundManual {
            get {
                return this.OutboundManualField;
            }
            set {
                if ((this.OutboundManualField.Equals(value) != true)) {
                    this.OutboundManualField = value;
                    this.RaisePropertyChanged("OutboundManual");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartOptionAvailList {
            get {
                return this.PartOptionAvailListField;
            }
            set {
                if ((object.ReferenceEquals(this.PartOptionAvailListField, value) != true)) {
                    this.PartOptionAvailListField = value;
                    this.RaisePropertyChanged("PartOptionAvailList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartOptionSelectedList {
            get {
                return this.PartOptionSelectedListField;
            }
            set {
                if ((object.ReferenceEquals(this.PartOptionSelectedListField, value) != true)) {
                    this.PartOptionSelectedListField = value;
                    this.RaisePropertyChanged("PartOptionSelectedList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum {
            get {
                return this.ShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true)) {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TestRecord {
            get {
                return this.TestRecordField;
            }
            set {
                if ((this.TestRecordField.Equals(value) != true)) {
                    this.TestRecordField = value;
                    this.RaisePropertyChanged("TestRecord");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCustPart {
            get {
                return this.UseCustPartField;
            }
            set {
                if ((this.UseCustPartField.Equals(value) != true)) {
                    this.UseCustPartField = value;
                    this.RaisePropertyChanged("UseCustPart");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCustomerDefaults {
            get {
                return this.UseCustomerDefaultsField;
            }
            set {
                if ((this.UseCustomerDefaultsField.Equals(value) != true)) {
                    this.UseCustomerDefaultsField = value;
                    this.RaisePropertyChanged("UseCustomerDefaults");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsePartUPC {
            get {
                return this.UsePartUPCField;
            }
            set {
                if ((this.UsePartUPCField.Equals(value) != true)) {
                    this.UsePartUPCField = value;
                    this.RaisePropertyChanged("UsePartUPC");
                }
            }
        }
    }
}
