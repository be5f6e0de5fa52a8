namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CashHeadTGLCRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CashHeadTGLCRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ABTUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APInvoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ARInvoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BookCreditAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BookDebitAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BookIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string COACodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string COADescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CorrAccUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CreditAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CreditStatAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DebitAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DebitStatAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtCompanyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalCalendarIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FiscalYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalYearSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLAccountAccountDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLAccountGLAcctDispField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLAccountGLShortAcctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLAcctContextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLBookCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLBookDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeadNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InvoiceLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExternalCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsModifiedByUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JournalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int JournalLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int JournalNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Key6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LaborDtlSeqField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LaborHedSeqField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecordTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RuleUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue15Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue16Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue17Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue18Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue19Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue20Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SegValue9Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SeqNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatUOMCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StatisticalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SysDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SysGLControlCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SysGLControlTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SysTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TGLCTranNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TranDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TranNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TransAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserCanModifyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VendorNumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ABTUID {
            get {
                return this.ABTUIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ABTUIDField, value) != true)) {
                    this.ABTUIDField = value;
                    this.RaisePropertyChanged("ABTUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string APInvoiceNum {
            get {
                return this.APInvoiceNumField;
            }
            set {
                if ((object.ReferenceEquals(this.APInvoiceNumField, value) != true)) {
                    this.APInvoiceNumField = value;
                    this.RaisePropertyChanged("APInvoiceNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ARInvoiceNum {
            get {
                return this.ARInvoiceNumField;
            }
            set {
                if ((this.ARInvoiceNumField.Equals(value) != true)) {
                    this.ARInvoiceNumField = value;
                    this.RaisePropertyChanged("ARInvoiceNum");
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
        public decimal BookCreditAmount {
            get {
                return this.BookCreditAmountField;
            }
            set {
                if ((this.BookCreditAmountField.Equals(value) != true)) {
                    this.BookCreditAmountField = value;
                    this.RaisePropertyChanged("BookCreditAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BookDebitAmount {
            get {
                return this.BookDebitAmountField;
            }
            set {
                if ((this.BookDebitAmountField.Equals(value) != true)) {
                    this.BookDebitAmountField = value;
                    this.RaisePropertyChanged("BookDebitAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BookID {
            get {
                return this.BookIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BookIDField, value) != true)) {
                    this.BookIDField = value;
                    this.RaisePropertyChanged("BookID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COACode {
            get {
                return this.COACodeField;
            }
            set {
                if ((object.ReferenceEquals(this.COACodeField, value) != true)) {
                    this.COACodeField = value;
                    this.RaisePropertyChanged("COACode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COADescription {
            get {
                return this.COADescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.COADescriptionField, value) != true)) {
                    this.COADescriptionField = value;
                    this.RaisePropertyChanged("COADescription");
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
        public int CorrAccUID {
            get {
                return this.CorrAccUIDField;
            }
            set {
                if ((this.CorrAccUIDField.Equals(value) != true)) {
                    this.CorrAccUIDField = value;
                    this.RaisePropertyChanged("CorrAccUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditAmount {
            get {
                return this.CreditAmountField;
            }
            set {
                if ((this.CreditAmountField.Equals(value) != true)) {
                    this.CreditAmountField = value;
                    this.RaisePropertyChanged("CreditAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditStatAmt {
            get {
                return this.CreditStatAmtField;
            }
            set {
                if ((this.CreditStatAmtField.Equals(value) != true)) {
                    this.CreditStatAmtField = value;
                    this.RaisePropertyChanged("CreditStatAmt");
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
        public decimal DebitAmount {
            get {
                return this.DebitAmountField;
            }
            set {
                if ((this.DebitAmountField.Equals(value) != true)) {
                    this.DebitAmountField = value;
                    this.RaisePropertyChanged("DebitAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DebitStatAmt {
            get {
                return this.DebitStatAmtField;
            }
            set {
                if ((this.DebitStatAmtField.Equals(value) != true)) {
                    this.DebitStatAmtField = value;
                    this.RaisePropertyChanged("DebitStatAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtCompanyID {
            get {
                return this.ExtCompanyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtCompanyIDField, value) != true)) {
                    this.ExtCompanyIDField = value;
                    this.RaisePropertyChanged("ExtCompanyID");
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
        public string GLAccount {
            get {
                return this.GLAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.GLAccountField, value) != true)) {
                    this.GLAccountField = value;
                    this.RaisePropertyChanged("GLAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLAccountAccountDesc {
            get {
                return this.GLAccountAccountDescField;
            }
            set {
                if ((object.ReferenceEquals(this.GLAccountAccountDescField, value) != true)) {
                    this.GLAccountAccountDescField = value;
                    this.RaisePropertyChanged("GLAccountAccountDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLAccountGLAcctDisp {
            get {
                return this.GLAccountGLAcctDispField;
            }
            set {
                if ((object.ReferenceEquals(this.GLAccountGLAcctDispField, value) != true)) {
                    this.GLAccountGLAcctDispField = value;
                    this.RaisePropertyChanged("GLAccountGLAcctDisp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLAccountGLShortAcct {
            get {
                return this.GLAccountGLShortAcctField;
            }
            set {
                if ((object.ReferenceEquals(this.GLAccountGLShortAcctField, value) != true)) {
                    this.GLAccountGLShortAcctField = value;
                    this.RaisePropertyChanged("GLAccountGLShortAcct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLAcctContext {
            get {
                return this.GLAcctContextField;
            }
            set {
                if ((object.ReferenceEquals(this.GLAcctContextField, value) != true)) {
                    this.GLAcctContextField = value;
                    this.RaisePropertyChanged("GLAcctContext");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLBookCurrencyCode {
            get {
                return this.GLBookCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GLBookCurrencyCodeField, value) != true)) {
                    this.GLBookCurrencyCodeField = value;
                    this.RaisePropertyChanged("GLBookCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLBookDescription {
            get {
                return this.GLBookDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.GLBookDescriptionField, value) != true)) {
                    this.GLBookDescriptionField = value;
                    this.RaisePropertyChanged("GLBookDescription");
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
        public int HeadNum {
            get {
                return this.HeadNumField;
            }
            set {
                if ((this.HeadNumField.Equals(value) != true)) {
                    this.HeadNumField = value;
                    this.RaisePropertyChanged("HeadNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceLine {
            get {
                return this.InvoiceLineField;
            }
            set {
                if ((this.InvoiceLineField.Equals(value) != true)) {
                    this.InvoiceLineField = value;
                    this.RaisePropertyChanged("InvoiceLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExternalCompany {
            get {
                return this.IsExternalCompanyField;
            }
            set {
                if ((this.IsExternalCompanyField.Equals(value) != true)) {
                    this.IsExternalCompanyField = value;
                    this.RaisePropertyChanged("IsExternalCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsModifiedByUser {
            get {
                return this.IsModifiedByUserField;
            }
            set {
                if ((this.IsModifiedByUserField.Equals(value) != true)) {
                    this.IsModifiedByUserField = value;
                    this.RaisePropertyChanged("IsModifiedByUser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JournalCode {
            get {
                return this.JournalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.JournalCodeField, value) != true)) {
                    this.JournalCodeField = value;
                    this.RaisePropertyChanged("JournalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int JournalLine {
            get {
                return this.JournalLineField;
            }
            set {
                if ((this.JournalLineField.Equals(value) != true)) {
                    this.JournalLineField = value;
                    this.RaisePropertyChanged("JournalLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int JournalNum {
            get {
                return this.JournalNumField;
            }
            set {
                if ((this.JournalNumField.Equals(value) != true)) {
                    this.JournalNumField = value;
                    this.RaisePropertyChanged("JournalNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key1 {
            get {
                return this.Key1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Key1Field, value) != true)) {
                    this.Key1Field = value;
                    this.RaisePropertyChanged("Key1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key2 {
            get {
                return this.Key2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Key2Field, value) != true)) {
                    this.Key2Field = value;
                    this.RaisePropertyChanged("Key2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key3 {
            get {
                return this.Key3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Key3Field, value) != true)) {
                    this.Key3Field = value;
                    this.RaisePropertyChanged("Key3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key4 {
            get {
                return this.Key4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Key4Field, value) != true)) {
                    this.Key4Field = value;
                    this.RaisePropertyChanged("Key4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key5 {
            get {
                return this.Key5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Key5Field, value) != true)) {
                    this.Key5Field = value;
                    this.RaisePropertyChanged("Key5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key6 {
            get {
                return this.Key6Field;
            }
            set {
                if ((object.ReferenceEquals(this.Key6Field, value) != true)) {
                    this.Key6Field = value;
                    this.RaisePropertyChanged("Key6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LaborDtlSeq {
            get {
                return this.LaborDtlSeqField;
            }
            set {
                if ((this.LaborDtlSeqField.Equals(value) != true)) {
                    this.LaborDtlSeqField = value;
                    this.RaisePropertyChanged("LaborDtlSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LaborHedSeq {
            get {
                return this.LaborHedSeqField;
            }
            set {
                if ((this.LaborHedSeqField.Equals(value) != true)) {
                    this.LaborHedSeqField = value;
                    this.RaisePropertyChanged("LaborHedSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordType {
            get {
                return this.RecordTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RecordTypeField, value) != true)) {
                    this.RecordTypeField = value;
                    this.RaisePropertyChanged("RecordType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedToFile {
            get {
                return this.RelatedToFileField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedToFileField, value) != true)) {
                    this.RelatedToFileField = value;
                    this.RaisePropertyChanged("RelatedToFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RuleUID {
            get {
                return this.RuleUIDField;
            }
            set {
                if ((this.RuleUIDField.Equals(value) != true)) {
                    this.RuleUIDField = value;
                    this.RaisePropertyChanged("RuleUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue1 {
            get {
                return this.SegValue1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue1Field, value) != true)) {
                    this.SegValue1Field = value;
                    this.RaisePropertyChanged("SegValue1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue10 {
            get {
                return this.SegValue10Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue10Field, value) != true)) {
                    this.SegValue10Field = value;
                    this.RaisePropertyChanged("SegValue10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue11 {
            get {
                return this.SegValue11Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue11Field, value) != true)) {
                    this.SegValue11Field = value;
                    this.RaisePropertyChanged("SegValue11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue12 {
            get {
                return this.SegValue12Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue12Field, value) != true)) {
                    this.SegValue12Field = value;
                    this.RaisePropertyChanged("SegValue12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue13 {
            get {
                return this.SegValue13Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue13Field, value) != true)) {
                    this.SegValue13Field = value;
                    this.RaisePropertyChanged("SegValue13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue14 {
            get {
                return this.SegValue14Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue14Field, value) != true)) {
                    this.SegValue14Field = value;
                    this.RaisePropertyChanged("SegValue14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue15 {
            get {
                return this.SegValue15Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue15Field, value) != true)) {
                    this.SegValue15Field = value;
                    this.RaisePropertyChanged("SegValue15");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue16 {
            get {
                return this.SegValue16Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue16Field, value) != true)) {
                    this.SegValue16Field = value;
                    this.RaisePropertyChanged("SegValue16");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue17 {
            get {
                return this.SegValue17Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue17Field, value) != true)) {
                    this.SegValue17Field = value;
                    this.RaisePropertyChanged("SegValue17");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue18 {
            get {
                return this.SegValue18Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue18Field, value) != true)) {
                    this.SegValue18Field = value;
                    this.RaisePropertyChanged("SegValue18");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue19 {
            get {
                return this.SegValue19Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue19Field, value) != true)) {
                    this.SegValue19Field = value;
                    this.RaisePropertyChanged("SegValue19");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue2 {
            get {
                return this.SegValue2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue2Field, value) != true)) {
                    this.SegValue2Field = value;
                    this.RaisePropertyChanged("SegValue2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue20 {
            get {
                return this.SegValue20Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue20Field, value) != true)) {
                    this.SegValue20Field = value;
                    this.RaisePropertyChanged("SegValue20");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue3 {
            get {
                return this.SegValue3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue3Field, value) != true)) {
                    this.SegValue3Field = value;
                    this.RaisePropertyChanged("SegValue3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue4 {
            get {
                return this.SegValue4Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue4Field, value) != true)) {
                    this.SegValue4Field = value;
                    this.RaisePropertyChanged("SegValue4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue5 {
            get {
                return this.SegValue5Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue5Field, value) != true)) {
                    this.SegValue5Field = value;
                    this.RaisePropertyChanged("SegValue5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue6 {
            get {
                return this.SegValue6Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue6Field, value) != true)) {
                    this.SegValue6Field = value;
                    this.RaisePropertyChanged("SegValue6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue7 {
            get {
                return this.SegValue7Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue7Field, value) != true)) {
                    this.SegValue7Field = value;
                    this.RaisePropertyChanged("SegValue7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue8 {
            get {
                return this.SegValue8Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue8Field, value) != true)) {
                    this.SegValue8Field = value;
                    this.RaisePropertyChanged("SegValue8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegValue9 {
            get {
                return this.SegValue9Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegValue9Field, value) != true)) {
                    this.SegValue9Field = value;
                    this.RaisePropertyChanged("SegValue9");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatUOMCode {
            get {
                return this.StatUOMCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StatUOMCodeField, value) != true)) {
                    this.StatUOMCodeField = value;
                    this.RaisePropertyChanged("StatUOMCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Statistical {
            get {
                return this.StatisticalField;
            }
            set {
                if ((this.StatisticalField.Equals(value) != true)) {
                    this.StatisticalField = value;
                    this.RaisePropertyChanged("Statistical");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SysDate {
            get {
                return this.SysDateField;
            }
            set {
                if ((this.SysDateField.Equals(value) != true)) {
                    this.SysDateField = value;
                    this.RaisePropertyChanged("SysDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SysGLControlCode {
            get {
                return this.SysGLControlCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SysGLControlCodeField, value) != true)) {
                    this.SysGLControlCodeField = value;
                    this.RaisePropertyChanged("SysGLControlCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SysGLControlType {
            get {
                return this.SysGLControlTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SysGLControlTypeField, value) != true)) {
                    this.SysGLControlTypeField = value;
                    this.RaisePropertyChanged("SysGLControlType");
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
        public int SysTime {
            get {
                return this.SysTimeField;
            }
            set {
                if ((this.SysTimeField.Equals(value) != true)) {
                    this.SysTimeField = value;
                    this.RaisePropertyChanged("SysTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TGLCTranNum {
            get {
                return this.TGLCTranNumField;
            }
            set {
                if ((this.TGLCTranNumField.Equals(value) != true)) {
                    this.TGLCTranNumField = value;
                    this.RaisePropertyChanged("TGLCTranNum");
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
        public int TranNum {
            get {
                return this.TranNumField;
            }
            set {
                if ((this.TranNumField.Equals(value) != true)) {
                    this.TranNumField = value;
                    this.RaisePropertyChanged("TranNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranSource {
            get {
                return this.TranSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.TranSourceField, value) != true)) {
                    this.TranSourceField = value;
                    this.RaisePropertyChanged("TranSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TransAmt {
            get {
                return this.TransAmtField;
            }
            set {
                if ((this.TransAmtField.Equals(value) != true)) {
                    this.TransAmtField = value;
                    this.RaisePropertyChanged("TransAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserCanModify {
            get {
                return this.UserCanModifyField;
            }
            set {
                if ((this.UserCanModifyField.Equals(value) != true)) {
                    this.UserCanModifyField = value;
                    this.RaisePropertyChanged("UserCanModify");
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
    }
}
