namespace Jalnotec.WIS.Epicor.Epicor10CashGrpService {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CashGrpListRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class CashGrpListRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDBankNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrencyCodeCurrDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrencyCodeCurrNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrencyCodeCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrencyCodeCurrencyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrencyCodeDocumentDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CashbookField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DebNoteOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EIPaymSentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalCalendarIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FiscalPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FiscalYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalYearSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PIStatusGrpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIStatusStatusDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PITypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PMNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PMSummarizePerCustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PMTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PMUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostErrorLogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostToGLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PromissoryNoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalARAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalAppliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalCashReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalDepositField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalMiscField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalWithholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TranDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UnappliedBalanceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveUserID {
            get {
                return this.ActiveUserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ActiveUserIDField, value) != true)) {
                    this.ActiveUserIDField = value;
                    this.RaisePropertyChanged("ActiveUserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctID {
            get {
                return this.BankAcctIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BankAcctIDField, value) != true)) {
                    this.BankAcctIDField = value;
                    this.RaisePropertyChanged("BankAcctID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctIDBankName {
            get {
                return this.BankAcctIDBankNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BankAcctIDBankNameField, value) != true)) {
                    this.BankAcctIDBankNameField = value;
                    this.RaisePropertyChanged("BankAcctIDBankName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAcctIDDescription {
            get {
                return this.BankAcctIDDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.BankAcctIDDescriptionField, value) != true)) {
                    this.BankAcctIDDescriptionField = value;
                    this.RaisePropertyChanged("BankAcctIDDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCurrencyCode {
            get {
                return this.BankCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BankCurrencyCodeField, value) != true)) {
                    this.BankCurrencyCodeField = value;
                    this.RaisePropertyChanged("BankCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCurrencyCodeCurrDesc {
            get {
                return this.BankCurrencyCodeCurrDescField;
            }
            set {
                if ((object.ReferenceEquals(this.BankCurrencyCodeCurrDescField, value) != true)) {
                    this.BankCurrencyCodeCurrDescField = value;
                    this.RaisePropertyChanged("BankCurrencyCodeCurrDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCurrencyCodeCurrName {
            get {
                return this.BankCurrencyCodeCurrNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BankCurrencyCodeCurrNameField, value) != true)) {
                    this.BankCurrencyCodeCurrNameField = value;
                    this.RaisePropertyChanged("BankCurrencyCodeCurrName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCurrencyCodeCurrSymbol {
            get {
                return this.BankCurrencyCodeCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.BankCurrencyCodeCurrSymbolField, value) != true)) {
                    this.BankCurrencyCodeCurrSymbolField = value;
                    this.RaisePropertyChanged("BankCurrencyCodeCurrSymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCurrencyCodeCurrencyID {
            get {
                return this.BankCurrencyCodeCurrencyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BankCurrencyCodeCurrencyIDField, value) != true)) {
                    this.BankCurrencyCodeCurrencyIDField = value;
                    this.RaisePropertyChanged("BankCurrencyCodeCurrencyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCurrencyCodeDocumentDesc {
            get {
                return this.BankCurrencyCodeDocumentDescField;
            }
            set {
                if ((object.ReferenceEquals(this.BankCurrencyCodeDocumentDescField, value) != true)) {
                    this.BankCurrencyCodeDocumentDescField = value;
                    this.RaisePropertyChanged("BankCurrencyCodeDocumentDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Cashbook {
            get {
                return this.CashbookField;
            }
            set {
                if ((this.CashbookField.Equals(value) != true)) {
                    this.CashbookField = value;
                    this.RaisePropertyChanged("Cashbook");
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
        public string CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatedByField, value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrSymbol {
            get {
                return this.CurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrSymbolField, value) != true)) {
                    this.CurrSymbolField = value;
                    this.RaisePropertyChanged("CurrSymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DebNoteOnly {
            get {
                return this.DebNoteOnlyField;
            }
            set {
                if ((this.DebNoteOnlyField.Equals(value) != true)) {
                    this.DebNoteOnlyField = value;
                    this.RaisePropertyChanged("DebNoteOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EIPaymSent {
            get {
                return this.EIPaymSentField;
            }
            set {
                if ((this.EIPaymSentField.Equals(value) != true)) {
                    this.EIPaymSentField = value;
                    this.RaisePropertyChanged("EIPaymSent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FiscalCalendarID {
            get {
                return this.FiscalCalendarIDField;
            }
            set {
                if ((object.ReferenceEquals(this.FiscalCalendarIDField, value) != true)) {
                    this.FiscalCalendarIDField = value;
                    this.RaisePropertyChanged("FiscalCalendarID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FiscalPeriod {
            get {
                return this.FiscalPeriodField;
            }
            set {
                if ((this.FiscalPeriodField.Equals(value) != true)) {
                    this.FiscalPeriodField = value;
                    this.RaisePropertyChanged("FiscalPeriod");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FiscalYear {
            get {
                return this.FiscalYearField;
            }
            set {
                if ((this.FiscalYearField.Equals(value) != true)) {
                    this.FiscalYearField = value;
                    this.RaisePropertyChanged("FiscalYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FiscalYearSuffix {
            get {
                return this.FiscalYearSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.FiscalYearSuffixField, value) != true)) {
                    this.FiscalYearSuffixField = value;
                    this.RaisePropertyChanged("FiscalYearSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupID {
            get {
                return this.GroupIDField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupIDField, value) != true)) {
                    this.GroupIDField = value;
                    this.RaisePropertyChanged("GroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIStatus {
            get {
                return this.PIStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.PIStatusField, value) != true)) {
                    this.PIStatusField = value;
                    this.RaisePropertyChanged("PIStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PIStatusGrp {
            get {
                return this.PIStatusGrpField;
            }
            set {
                if ((this.PIStatusGrpField.Equals(value) != true)) {
                    this.PIStatusGrpField = value;
                    this.RaisePropertyChanged("PIStatusGrp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIStatusStatusDesc {
            get {
                return this.PIStatusStatusDescField;
            }
            set {
                if ((object.ReferenceEquals(this.PIStatusStatusDescField, value) != true)) {
                    this.PIStatusStatusDescField = value;
                    this.RaisePropertyChanged("PIStatusStatusDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIType {
            get {
                return this.PITypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PITypeField, value) != true)) {
                    this.PITypeField = value;
                    this.RaisePropertyChanged("PIType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PMName {
            get {
                return this.PMNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PMNameField, value) != true)) {
                    this.PMNameField = value;
                    this.RaisePropertyChanged("PMName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PMSummarizePerCustomer {
            get {
                return this.PMSummarizePerCustomerField;
            }
            set {
                if ((this.PMSummarizePerCustomerField.Equals(value) != true)) {
                    this.PMSummarizePerCustomerField = value;
                    this.RaisePropertyChanged("PMSummarizePerCustomer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PMType {
            get {
                return this.PMTypeField;
            }
            set {
                if ((this.PMTypeField.Equals(value) != true)) {
                    this.PMTypeField = value;
                    this.RaisePropertyChanged("PMType");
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
        public string PostErrorLog {
            get {
                return this.PostErrorLogField;
            }
            set {
                if ((object.ReferenceEquals(this.PostErrorLogField, value) != true)) {
                    this.PostErrorLogField = value;
                    this.RaisePropertyChanged("PostErrorLog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostToGL {
            get {
                return this.PostToGLField;
            }
            set {
                if ((this.PostToGLField.Equals(value) != true)) {
                    this.PostToGLField = value;
                    this.RaisePropertyChanged("PostToGL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PromissoryNote {
            get {
                return this.PromissoryNoteField;
            }
            set {
                if ((this.PromissoryNoteField.Equals(value) != true)) {
                    this.PromissoryNoteField = value;
                    this.RaisePropertyChanged("PromissoryNote");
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
        public decimal TotalARAmount {
            get {
                return this.TotalARAmountField;
            }
            set {
                if ((this.TotalARAmountField.Equals(value) != true)) {
                    this.TotalARAmountField = value;
                    this.RaisePropertyChanged("TotalARAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalApplied {
            get {
                return this.TotalAppliedField;
            }
            set {
                if ((this.TotalAppliedField.Equals(value) != true)) {
                    this.TotalAppliedField = value;
                    this.RaisePropertyChanged("TotalApplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalCashReceived {
            get {
                return this.TotalCashReceivedField;
            }
            set {
                if ((this.TotalCashReceivedField.Equals(value) != true)) {
                    this.TotalCashReceivedField = value;
                    this.RaisePropertyChanged("TotalCashReceived");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalDeposit {
            get {
                return this.TotalDepositField;
            }
            set {
                if ((this.TotalDepositField.Equals(value) != true)) {
                    this.TotalDepositField = value;
                    this.RaisePropertyChanged("TotalDeposit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalDiscount {
            get {
                return this.TotalDiscountField;
            }
            set {
                if ((this.TotalDiscountField.Equals(value) != true)) {
                    this.TotalDiscountField = value;
                    this.RaisePropertyChanged("TotalDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalMisc {
            get {
                return this.TotalMiscField;
            }
            set {
                if ((this.TotalMiscField.Equals(value) != true)) {
                    this.TotalMiscField = value;
                    this.RaisePropertyChanged("TotalMisc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalWithhold {
            get {
                return this.TotalWithholdField;
            }
            set {
                if ((this.TotalWithholdField.Equals(value) != true)) {
                    this.TotalWithholdField = value;
                    this.RaisePropertyChanged("TotalWithhold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TranDate {
            get {
                return this.TranDateField;
            }
            set {
                if ((this.TranDateField.Equals(value) != true)) {
                    this.TranDateField = value;
                    this.RaisePropertyChanged("TranDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnappliedBalance {
            get {
                return this.UnappliedBalanceField;
            }
            set {
                if ((this.UnappliedBalanceField.Equals(value) != true)) {
                    this.UnappliedBalanceField = value;
                    this.RaisePropertyChanged("UnappliedBalance");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CashGrpListTable", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets", ItemName="CashGrpListRow")]
    [System.SerializableAttribute()]
    public class CashGrpListTable : System.Collections.Generic.List<CashGrpListRow> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
    [System.SerializableAttribute()]
    public class EpicorFaultDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EpicorExceptionData[] DataListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionKindValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_exKindQualifiedNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_exceptionQualifiedNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EpicorExceptionData[] DataList {
            get {
                return this.DataListField;
            }
            set {
                if ((object.ReferenceEquals(this.DataListField, value) != true)) {
                    this.DataListField = value;
                    this.RaisePropertyChanged("DataList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionKindValue {
            get {
                return this.ExceptionKindValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionKindValueField, value) != true)) {
                    this.ExceptionKindValueField = value;
                    this.RaisePropertyChanged("ExceptionKindValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_exKindQualifiedName {
            get {
                return this.m_exKindQualifiedNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_exKindQualifiedNameField, value) != true)) {
                    this.m_exKindQualifiedNameField = value;
                    this.RaisePropertyChanged("m_exKindQualifiedName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_exceptionQualifiedName {
            get {
                return this.m_exceptionQualifiedNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_exceptionQualifiedNameField, value) != true)) {
                    this.m_exceptionQualifiedNameField = value;
                    this.RaisePropertyChanged("m_exceptionQualifiedName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EpicorExceptionData", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
    [System.SerializableAttribute()]
    public class EpicorExceptionData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int m_ColumnNumberField;
        
        private int m_LineNumberField;
        
        private string m_MessageField;
        
        private string[] m_MessageDetailsField;
        
        private string m_MethodField;
        
        private string m_ProgramField;
        
        private System.Collections.Generic.Dictionary<string, string> m_PropertiesField;
        
        private string m_TraceStackField;

        private System.Collections.Generic.Dictionary<string, string> m_UserPropertiesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int m_ColumnNumber {
            get {
                return this.m_ColumnNumberField;
            }
            set {
                if ((this.m_ColumnNumberField.Equals(value) != true)) {
                    this.m_ColumnNumberField = value;
                    this.RaisePropertyChanged("m_ColumnNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int m_LineNumber {
            get {
                return this.m_LineNumberField;
            }
            set {
                if ((this.m_LineNumberField.Equals(value) != true)) {
                    this.m_LineNumberField = value;
                    this.RaisePropertyChanged("m_LineNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_Message {
            get {
                return this.m_MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.m_MessageField, value) != true)) {
                    this.m_MessageField = value;
                    this.RaisePropertyChanged("m_Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] m_MessageDetails {
            get {
                return this.m_MessageDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.m_MessageDetailsField, value) != true)) {
                    this.m_MessageDetailsField = value;
                    this.RaisePropertyChanged("m_MessageDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_Method {
            get {
                return this.m_MethodField;
            }
            set {
                if ((object.ReferenceEquals(this.m_MethodField, value) != true)) {
                    this.m_MethodField = value;
                    this.RaisePropertyChanged("m_Method");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_Program {
            get {
                return this.m_ProgramField;
            }
            set {
                if ((object.ReferenceEquals(this.m_ProgramField, value) != true)) {
                    this.m_ProgramField = value;
                    this.RaisePropertyChanged("m_Program");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, string> m_Properties {
            get {
                return this.m_PropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.m_PropertiesField, value) != true)) {
                    this.m_PropertiesField = value;
                    this.RaisePropertyChanged("m_Properties");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m_TraceStack {
            get {
                return this.m_TraceStackField;
            }
            set {
                if ((object.ReferenceEquals(this.m_TraceStackField, value) != true)) {
                    this.m_TraceStackField = value;
                    this.RaisePropertyChanged("m_TraceStack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, string> m_UserProperties {
            get {
                return this.m_UserPropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.m_UserPropertiesField, value) != true)) {
                    this.m_UserPropertiesField = value;
                    this.RaisePropertyChanged("m_UserProperties");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCashGrp", WrapperNamespace="Erp:BO:CashGrp", IsWrapped=true)]
    public class GetNewCashGrpRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=0)]
        public CashGrpTableset ds;
        
        public GetNewCashGrpRequest() {
        }
        
        public GetNewCashGrpRequest(CashGrpTableset ds) {
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCashGrpResponse", WrapperNamespace="Erp:BO:CashGrp", IsWrapped=true)]
    public class GetNewCashGrpResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=0)]
        public CashGrpTableset ds;
        
        public GetNewCashGrpResponse() {
        }
        
        public GetNewCashGrpResponse(CashGrpTableset ds) {
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetList", WrapperNamespace="Erp:BO:CashGrp", IsWrapped=true)]
    public class GetListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=0)]
        public string whereClause;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=2)]
        public int absolutePage;
        
        public GetListRequest() {
        }
        
        public GetListRequest(string whereClause, int pageSize, int absolutePage) {
            this.whereClause = whereClause;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListResponse", WrapperNamespace="Erp:BO:CashGrp", IsWrapped=true)]
    public class GetListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=0)]
        public CashGrpListTableset GetListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=1)]
        public bool morePages;
        
        public GetListResponse() {
        }
        
        public GetListResponse(CashGrpListTableset GetListResult, bool morePages) {
            this.GetListResult = GetListResult;
            this.morePages = morePages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRows", WrapperNamespace="Erp:BO:CashGrp", IsWrapped=true)]
    public class GetRowsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=0)]
        public string whereClauseCashGrp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=2)]
        public int absolutePage;
        
        public GetRowsRequest() {
        }
        
        public GetRowsRequest(string whereClauseCashGrp, int pageSize, int absolutePage) {
            this.whereClauseCashGrp = whereClauseCashGrp;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRowsResponse", WrapperNamespace="Erp:BO:CashGrp", IsWrapped=true)]
    public class GetRowsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=0)]
        public CashGrpTableset GetRowsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=1)]
        public bool morePages;
        
        public GetRowsResponse() {
        }
        
        public GetRowsResponse(CashGrpTableset GetRowsResult, bool morePages) {
            this.GetRowsResult = GetRowsResult;
            this.morePages = morePages;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Update", WrapperNamespace="Erp:BO:CashGrp", IsWrapped=true)]
    public class UpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashGrp", Order=0)]
        public CashGrpTableset ds;
        
        public UpdateRequest() {
        }
        
        public UpdateRequest(CashGrpTableset ds) {
            this.ds = ds;
        }
    }
}
