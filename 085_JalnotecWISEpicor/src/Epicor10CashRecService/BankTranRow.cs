namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BankTranRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class BankTranRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDBankNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankFeeAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankFeeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankFeeIDDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankFeeIDTaxCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankFeeTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankRecGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankSlipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BaseCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNCFICodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNCFICodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRCurrCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CRRateGrpCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CRTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CRTranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CashBookNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CashbookLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CashbookLineDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeCurrDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeCurrNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeCurrencyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeDocumentDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CurrencySwitchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisableBankAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DispAmtReverseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DispDocTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DispDocTranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispGLAcctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DispTranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocBankFeeAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocBankFeeTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocBankRecGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocRevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableGetDefaultAcctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime?EntryDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryPersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ExchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalCalendarIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FiscalPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FiscalYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalYearSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GLPostedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLRefCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLRefCodeDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLRefTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GainLossTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeadNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime?InternalDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFilteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JournalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JournalCodeJrnlDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int JournalNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime?MXRecDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PCashDeskIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PCashRefNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RateGrpCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RefCodeStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime?RevalueDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReverseGLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1BankFeeAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1BankFeeTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1BankRecGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DispTranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1RevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2BankFeeAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2BankFeeTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2BankRecGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DispTranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2RevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3BankFeeAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3BankFeeTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3BankRecGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DispTranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3RevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceModuleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TranClearPendingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TranClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TranClearedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime?TranClearedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranClearedPersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranClearedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime?TranDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranDocTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TranNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VoidedField;
        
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
        public decimal BankFeeAmt {
            get {
                return this.BankFeeAmtField;
            }
            set {
                if ((this.BankFeeAmtField.Equals(value) != true)) {
                    this.BankFeeAmtField = value;
                    this.RaisePropertyChanged("BankFeeAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankFeeID {
            get {
                return this.BankFeeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BankFeeIDField, value) != true)) {
                    this.BankFeeIDField = value;
                    this.RaisePropertyChanged("BankFeeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankFeeIDDescription {
            get {
                return this.BankFeeIDDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.BankFeeIDDescriptionField, value) != true)) {
                    this.BankFeeIDDescriptionField = value;
                    this.RaisePropertyChanged("BankFeeIDDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankFeeIDTaxCode {
            get {
                return this.BankFeeIDTaxCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BankFeeIDTaxCodeField, value) != true)) {
                    this.BankFeeIDTaxCodeField = value;
                    this.RaisePropertyChanged("BankFeeIDTaxCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BankFeeTaxAmt {
            get {
                return this.BankFeeTaxAmtField;
            }
            set {
                if ((this.BankFeeTaxAmtField.Equals(value) != true)) {
                    this.BankFeeTaxAmtField = value;
                    this.RaisePropertyChanged("BankFeeTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BankRecGainLoss {
            get {
                return this.BankRecGainLossField;
            }
            set {
                if ((this.BankRecGainLossField.Equals(value) != true)) {
                    this.BankRecGainLossField = value;
                    this.RaisePropertyChanged("BankRecGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankSlip {
            get {
                return this.BankSlipField;
            }
            set {
                if ((object.ReferenceEquals(this.BankSlipField, value) != true)) {
                    this.BankSlipField = value;
                    this.RaisePropertyChanged("BankSlip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseCurrSymbol {
            get {
                return this.BaseCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseCurrSymbolField, value) != true)) {
                    this.BaseCurrSymbolField = value;
                    this.RaisePropertyChanged("BaseCurrSymbol");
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
        public string CNCFICode {
            get {
                return this.CNCFICodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CNCFICodeField, value) != true)) {
                    this.CNCFICodeField = value;
                    this.RaisePropertyChanged("CNCFICode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CNCFICodeDescription {
            get {
                return this.CNCFICodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CNCFICodeDescriptionField, value) != true)) {
                    this.CNCFICodeDescriptionField = value;
                    this.RaisePropertyChanged("CNCFICodeDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRCurrCode {
            get {
                return this.CRCurrCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CRCurrCodeField, value) != true)) {
                    this.CRCurrCodeField = value;
                    this.RaisePropertyChanged("CRCurrCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRRateGrpCode {
            get {
                return this.CRRateGrpCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CRRateGrpCodeField, value) != true)) {
                    this.CRRateGrpCodeField = value;
                    this.RaisePropertyChanged("CRRateGrpCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CRTranAmt {
            get {
                return this.CRTranAmtField;
            }
            set {
                if ((this.CRTranAmtField.Equals(value) != true)) {
                    this.CRTranAmtField = value;
                    this.RaisePropertyChanged("CRTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CRTranClearedAmt {
            get {
                return this.CRTranClearedAmtField;
            }
            set {
                if ((this.CRTranClearedAmtField.Equals(value) != true)) {
                    this.CRTranClearedAmtField = value;
                    this.RaisePropertyChanged("CRTranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CashBookNum {
            get {
                return this.CashBookNumField;
            }
            set {
                if ((this.CashBookNumField.Equals(value) != true)) {
                    this.CashBookNumField = value;
                    this.RaisePropertyChanged("CashBookNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CashbookLine {
            get {
                return this.CashbookLineField;
            }
            set {
                if ((this.CashbookLineField.Equals(value) != true)) {
                    this.CashbookLineField = value;
                    this.RaisePropertyChanged("CashbookLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CashbookLineDescription {
            get {
                return this.CashbookLineDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CashbookLineDescriptionField, value) != true)) {
                    this.CashbookLineDescriptionField = value;
                    this.RaisePropertyChanged("CashbookLineDescription");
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
        public string CurrencyCodeCurrDesc {
            get {
                return this.CurrencyCodeCurrDescField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeCurrDescField, value) != true)) {
                    this.CurrencyCodeCurrDescField = value;
                    this.RaisePropertyChanged("CurrencyCodeCurrDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCodeCurrName {
            get {
                return this.CurrencyCodeCurrNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeCurrNameField, value) != true)) {
                    this.CurrencyCodeCurrNameField = value;
                    this.RaisePropertyChanged("CurrencyCodeCurrName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCodeCurrSymbol {
            get {
                return this.CurrencyCodeCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeCurrSymbolField, value) != true)) {
                    this.CurrencyCodeCurrSymbolField = value;
                    this.RaisePropertyChanged("CurrencyCodeCurrSymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCodeCurrencyID {
            get {
                return this.CurrencyCodeCurrencyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeCurrencyIDField, value) != true)) {
                    this.CurrencyCodeCurrencyIDField = value;
                    this.RaisePropertyChanged("CurrencyCodeCurrencyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCodeDocumentDesc {
            get {
                return this.CurrencyCodeDocumentDescField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeDocumentDescField, value) != true)) {
                    this.CurrencyCodeDocumentDescField = value;
                    this.RaisePropertyChanged("CurrencyCodeDocumentDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CurrencySwitch {
            get {
                return this.CurrencySwitchField;
            }
            set {
                if ((this.CurrencySwitchField.Equals(value) != true)) {
                    this.CurrencySwitchField = value;
                    this.RaisePropertyChanged("CurrencySwitch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisableBankAmt {
            get {
                return this.DisableBankAmtField;
            }
            set {
                if ((this.DisableBankAmtField.Equals(value) != true)) {
                    this.DisableBankAmtField = value;
                    this.RaisePropertyChanged("DisableBankAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DispAmtReverse {
            get {
                return this.DispAmtReverseField;
            }
            set {
                if ((this.DispAmtReverseField.Equals(value) != true)) {
                    this.DispAmtReverseField = value;
                    this.RaisePropertyChanged("DispAmtReverse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DispDocTranAmt {
            get {
                return this.DispDocTranAmtField;
            }
            set {
                if ((this.DispDocTranAmtField.Equals(value) != true)) {
                    this.DispDocTranAmtField = value;
                    this.RaisePropertyChanged("DispDocTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DispDocTranClearedAmt {
            get {
                return this.DispDocTranClearedAmtField;
            }
            set {
                if ((this.DispDocTranClearedAmtField.Equals(value) != true)) {
                    this.DispDocTranClearedAmtField = value;
                    this.RaisePropertyChanged("DispDocTranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispGLAcct {
            get {
                return this.DispGLAcctField;
            }
            set {
                if ((object.ReferenceEquals(this.DispGLAcctField, value) != true)) {
                    this.DispGLAcctField = value;
                    this.RaisePropertyChanged("DispGLAcct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DispTranAmt {
            get {
                return this.DispTranAmtField;
            }
            set {
                if ((this.DispTranAmtField.Equals(value) != true)) {
                    this.DispTranAmtField = value;
                    this.RaisePropertyChanged("DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DispTranClearedAmt {
            get {
                return this.DispTranClearedAmtField;
            }
            set {
                if ((this.DispTranClearedAmtField.Equals(value) != true)) {
                    this.DispTranClearedAmtField = value;
                    this.RaisePropertyChanged("DispTranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocBankFeeAmt {
            get {
                return this.DocBankFeeAmtField;
            }
            set {
                if ((this.DocBankFeeAmtField.Equals(value) != true)) {
                    this.DocBankFeeAmtField = value;
                    this.RaisePropertyChanged("DocBankFeeAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocBankFeeTaxAmt {
            get {
                return this.DocBankFeeTaxAmtField;
            }
            set {
                if ((this.DocBankFeeTaxAmtField.Equals(value) != true)) {
                    this.DocBankFeeTaxAmtField = value;
                    this.RaisePropertyChanged("DocBankFeeTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocBankRecGainLoss {
            get {
                return this.DocBankRecGainLossField;
            }
            set {
                if ((this.DocBankRecGainLossField.Equals(value) != true)) {
                    this.DocBankRecGainLossField = value;
                    this.RaisePropertyChanged("DocBankRecGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocRevalueBal {
            get {
                return this.DocRevalueBalField;
            }
            set {
                if ((this.DocRevalueBalField.Equals(value) != true)) {
                    this.DocRevalueBalField = value;
                    this.RaisePropertyChanged("DocRevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTranAmt {
            get {
                return this.DocTranAmtField;
            }
            set {
                if ((this.DocTranAmtField.Equals(value) != true)) {
                    this.DocTranAmtField = value;
                    this.RaisePropertyChanged("DocTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTranClearedAmt {
            get {
                return this.DocTranClearedAmtField;
            }
            set {
                if ((this.DocTranClearedAmtField.Equals(value) != true)) {
                    this.DocTranClearedAmtField = value;
                    this.RaisePropertyChanged("DocTranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableGetDefaultAcct {
            get {
                return this.EnableGetDefaultAcctField;
            }
            set {
                if ((this.EnableGetDefaultAcctField.Equals(value) != true)) {
                    this.EnableGetDefaultAcctField = value;
                    this.RaisePropertyChanged("EnableGetDefaultAcct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EntryDate {
            get {
                return this.EntryDateField;
            }
            set {
                if ((this.EntryDateField.Equals(value) != true)) {
                    this.EntryDateField = value;
                    this.RaisePropertyChanged("EntryDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryPerson {
            get {
                return this.EntryPersonField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryPersonField, value) != true)) {
                    this.EntryPersonField = value;
                    this.RaisePropertyChanged("EntryPerson");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryTime {
            get {
                return this.EntryTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryTimeField, value) != true)) {
                    this.EntryTimeField = value;
                    this.RaisePropertyChanged("EntryTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ExchangeRate {
            get {
                return this.ExchangeRateField;
            }
            set {
                if ((this.ExchangeRateField.Equals(value) != true)) {
                    this.ExchangeRateField = value;
                    this.RaisePropertyChanged("ExchangeRate");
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
        public bool GLPosted {
            get {
                return this.GLPostedField;
            }
            set {
                if ((this.GLPostedField.Equals(value) != true)) {
                    this.GLPostedField = value;
                    this.RaisePropertyChanged("GLPosted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLRefCode {
            get {
                return this.GLRefCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GLRefCodeField, value) != true)) {
                    this.GLRefCodeField = value;
                    this.RaisePropertyChanged("GLRefCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLRefCodeDesc {
            get {
                return this.GLRefCodeDescField;
            }
            set {
                if ((object.ReferenceEquals(this.GLRefCodeDescField, value) != true)) {
                    this.GLRefCodeDescField = value;
                    this.RaisePropertyChanged("GLRefCodeDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLRefType {
            get {
                return this.GLRefTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.GLRefTypeField, value) != true)) {
                    this.GLRefTypeField = value;
                    this.RaisePropertyChanged("GLRefType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GainLossType {
            get {
                return this.GainLossTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.GainLossTypeField, value) != true)) {
                    this.GainLossTypeField = value;
                    this.RaisePropertyChanged("GainLossType");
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
        public System.Nullable<System.DateTime> InternalDate {
            get {
                return this.InternalDateField;
            }
            set {
                if ((this.InternalDateField.Equals(value) != true)) {
                    this.InternalDateField = value;
                    this.RaisePropertyChanged("InternalDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFiltered {
            get {
                return this.IsFilteredField;
            }
            set {
                if ((this.IsFilteredField.Equals(value) != true)) {
                    this.IsFilteredField = value;
                    this.RaisePropertyChanged("IsFiltered");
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
        public string JournalCodeJrnlDescription {
            get {
                return this.JournalCodeJrnlDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.JournalCodeJrnlDescriptionField, value) != true)) {
                    this.JournalCodeJrnlDescriptionField = value;
                    this.RaisePropertyChanged("JournalCodeJrnlDescription");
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
        public string LegalNumMessage {
            get {
                return this.LegalNumMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNumMessageField, value) != true)) {
                    this.LegalNumMessageField = value;
                    this.RaisePropertyChanged("LegalNumMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalNumStyle {
            get {
                return this.LegalNumStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNumStyleField, value) != true)) {
                    this.LegalNumStyleField = value;
                    this.RaisePropertyChanged("LegalNumStyle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalNumber {
            get {
                return this.LegalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNumberField, value) != true)) {
                    this.LegalNumberField = value;
                    this.RaisePropertyChanged("LegalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> MXRecDate {
            get {
                return this.MXRecDateField;
            }
            set {
                if ((this.MXRecDateField.Equals(value) != true)) {
                    this.MXRecDateField = value;
                    this.RaisePropertyChanged("MXRecDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PCashDeskID {
            get {
                return this.PCashDeskIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PCashDeskIDField, value) != true)) {
                    this.PCashDeskIDField = value;
                    this.RaisePropertyChanged("PCashDeskID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PCashRefNum {
            get {
                return this.PCashRefNumField;
            }
            set {
                if ((this.PCashRefNumField.Equals(value) != true)) {
                    this.PCashRefNumField = value;
                    this.RaisePropertyChanged("PCashRefNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RateGrpCode {
            get {
                return this.RateGrpCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RateGrpCodeField, value) != true)) {
                    this.RateGrpCodeField = value;
                    this.RaisePropertyChanged("RateGrpCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefCodeStatus {
            get {
                return this.RefCodeStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.RefCodeStatusField, value) != true)) {
                    this.RefCodeStatusField = value;
                    this.RaisePropertyChanged("RefCodeStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RevalueBal {
            get {
                return this.RevalueBalField;
            }
            set {
                if ((this.RevalueBalField.Equals(value) != true)) {
                    this.RevalueBalField = value;
                    this.RaisePropertyChanged("RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RevalueDate {
            get {
                return this.RevalueDateField;
            }
            set {
                if ((this.RevalueDateField.Equals(value) != true)) {
                    this.RevalueDateField = value;
                    this.RaisePropertyChanged("RevalueDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReverseGL {
            get {
                return this.ReverseGLField;
            }
            set {
                if ((this.ReverseGLField.Equals(value) != true)) {
                    this.ReverseGLField = value;
                    this.RaisePropertyChanged("ReverseGL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1BankFeeAmt {
            get {
                return this.Rpt1BankFeeAmtField;
            }
            set {
                if ((this.Rpt1BankFeeAmtField.Equals(value) != true)) {
                    this.Rpt1BankFeeAmtField = value;
                    this.RaisePropertyChanged("Rpt1BankFeeAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1BankFeeTaxAmt {
            get {
                return this.Rpt1BankFeeTaxAmtField;
            }
            set {
                if ((this.Rpt1BankFeeTaxAmtField.Equals(value) != true)) {
                    this.Rpt1BankFeeTaxAmtField = value;
                    this.RaisePropertyChanged("Rpt1BankFeeTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1BankRecGainLoss {
            get {
                return this.Rpt1BankRecGainLossField;
            }
            set {
                if ((this.Rpt1BankRecGainLossField.Equals(value) != true)) {
                    this.Rpt1BankRecGainLossField = value;
                    this.RaisePropertyChanged("Rpt1BankRecGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DispTranAmt {
            get {
                return this.Rpt1DispTranAmtField;
            }
            set {
                if ((this.Rpt1DispTranAmtField.Equals(value) != true)) {
                    this.Rpt1DispTranAmtField = value;
                    this.RaisePropertyChanged("Rpt1DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DispTranClearedAmt {
            get {
                return this.Rpt1DispTranClearedAmtField;
            }
            set {
                if ((this.Rpt1DispTranClearedAmtField.Equals(value) != true)) {
                    this.Rpt1DispTranClearedAmtField = value;
                    this.RaisePropertyChanged("Rpt1DispTranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1RevalueBal {
            get {
                return this.Rpt1RevalueBalField;
            }
            set {
                if ((this.Rpt1RevalueBalField.Equals(value) != true)) {
                    this.Rpt1RevalueBalField = value;
                    this.RaisePropertyChanged("Rpt1RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1TranAmt {
            get {
                return this.Rpt1TranAmtField;
            }
            set {
                if ((this.Rpt1TranAmtField.Equals(value) != true)) {
                    this.Rpt1TranAmtField = value;
                    this.RaisePropertyChanged("Rpt1TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1TranClearedAmt {
            get {
                return this.Rpt1TranClearedAmtField;
            }
            set {
                if ((this.Rpt1TranClearedAmtField.Equals(value) != true)) {
                    this.Rpt1TranClearedAmtField = value;
                    this.RaisePropertyChanged("Rpt1TranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2BankFeeAmt {
            get {
                return this.Rpt2BankFeeAmtField;
            }
            set {
                if ((this.Rpt2BankFeeAmtField.Equals(value) != true)) {
                    this.Rpt2BankFeeAmtField = value;
                    this.RaisePropertyChanged("Rpt2BankFeeAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2BankFeeTaxAmt {
            get {
                return this.Rpt2BankFeeTaxAmtField;
            }
            set {
                if ((this.Rpt2BankFeeTaxAmtField.Equals(value) != true)) {
                    this.Rpt2BankFeeTaxAmtField = value;
                    this.RaisePropertyChanged("Rpt2BankFeeTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2BankRecGainLoss {
            get {
                return this.Rpt2BankRecGainLossField;
            }
            set {
                if ((this.Rpt2BankRecGainLossField.Equals(value) != true)) {
                    this.Rpt2BankRecGainLossField = value;
                    this.RaisePropertyChanged("Rpt2BankRecGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DispTranAmt {
            get {
                return this.Rpt2DispTranAmtField;
            }
            set {
                if ((this.Rpt2DispTranAmtField.Equals(value) != true)) {
                    this.Rpt2DispTranAmtField = value;
                    this.RaisePropertyChanged("Rpt2DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DispTranClearedAmt {
            get {
                return this.Rpt2DispTranClearedAmtField;
            }
            set {
                if ((this.Rpt2DispTranClearedAmtField.Equals(value) != true)) {
                    this.Rpt2DispTranClearedAmtField = value;
                    this.RaisePropertyChanged("Rpt2DispTranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2RevalueBal {
            get {
                return this.Rpt2RevalueBalField;
            }
            set {
                if ((this.Rpt2RevalueBalField.Equals(value) != true)) {
                    this.Rpt2RevalueBalField = value;
                    this.RaisePropertyChanged("Rpt2RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2TranAmt {
            get {
                return this.Rpt2TranAmtField;
            }
            set {
                if ((this.Rpt2TranAmtField.Equals(value) != true)) {
                    this.Rpt2TranAmtField = value;
                    this.RaisePropertyChanged("Rpt2TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2TranClearedAmt {
            get {
                return this.Rpt2TranClearedAmtField;
            }
            set {
                if ((this.Rpt2TranClearedAmtField.Equals(value) != true)) {
                    this.Rpt2TranClearedAmtField = value;
                    this.RaisePropertyChanged("Rpt2TranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3BankFeeAmt {
            get {
                return this.Rpt3BankFeeAmtField;
            }
            set {
                if ((this.Rpt3BankFeeAmtField.Equals(value) != true)) {
                    this.Rpt3BankFeeAmtField = value;
                    this.RaisePropertyChanged("Rpt3BankFeeAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3BankFeeTaxAmt {
            get {
                return this.Rpt3BankFeeTaxAmtField;
            }
            set {
                if ((this.Rpt3BankFeeTaxAmtField.Equals(value) != true)) {
                    this.Rpt3BankFeeTaxAmtField = value;
                    this.RaisePropertyChanged("Rpt3BankFeeTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3BankRecGainLoss {
            get {
                return this.Rpt3BankRecGainLossField;
            }
            set {
                if ((this.Rpt3BankRecGainLossField.Equals(value) != true)) {
                    this.Rpt3BankRecGainLossField = value;
                    this.RaisePropertyChanged("Rpt3BankRecGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DispTranAmt {
            get {
                return this.Rpt3DispTranAmtField;
            }
            set {
                if ((this.Rpt3DispTranAmtField.Equals(value) != true)) {
                    this.Rpt3DispTranAmtField = value;
                    this.RaisePropertyChanged("Rpt3DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DispTranClearedAmt {
            get {
                return this.Rpt3DispTranClearedAmtField;
            }
            set {
                if ((this.Rpt3DispTranClearedAmtField.Equals(value) != true)) {
                    this.Rpt3DispTranClearedAmtField = value;
                    this.RaisePropertyChanged("Rpt3DispTranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3RevalueBal {
            get {
                return this.Rpt3RevalueBalField;
            }
            set {
                if ((this.Rpt3RevalueBalField.Equals(value) != true)) {
                    this.Rpt3RevalueBalField = value;
                    this.RaisePropertyChanged("Rpt3RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3TranAmt {
            get {
                return this.Rpt3TranAmtField;
            }
            set {
                if ((this.Rpt3TranAmtField.Equals(value) != true)) {
                    this.Rpt3TranAmtField = value;
                    this.RaisePropertyChanged("Rpt3TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3TranClearedAmt {
            get {
                return this.Rpt3TranClearedAmtField;
            }
            set {
                if ((this.Rpt3TranClearedAmtField.Equals(value) != true)) {
                    this.Rpt3TranClearedAmtField = value;
                    this.RaisePropertyChanged("Rpt3TranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceModule {
            get {
                return this.SourceModuleField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceModuleField, value) != true)) {
                    this.SourceModuleField = value;
                    this.RaisePropertyChanged("SourceModule");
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
        public decimal TranAmt {
            get {
                return this.TranAmtField;
            }
            set {
                if ((this.TranAmtField.Equals(value) != true)) {
                    this.TranAmtField = value;
                    this.RaisePropertyChanged("TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TranClearPending {
            get {
                return this.TranClearPendingField;
            }
            set {
                if ((this.TranClearPendingField.Equals(value) != true)) {
                    this.TranClearPendingField = value;
                    this.RaisePropertyChanged("TranClearPending");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TranCleared {
            get {
                return this.TranClearedField;
            }
            set {
                if ((this.TranClearedField.Equals(value) != true)) {
                    this.TranClearedField = value;
                    this.RaisePropertyChanged("TranCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TranClearedAmt {
            get {
                return this.TranClearedAmtField;
            }
            set {
                if ((this.TranClearedAmtField.Equals(value) != true)) {
                    this.TranClearedAmtField = value;
                    this.RaisePropertyChanged("TranClearedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TranClearedDate {
            get {
                return this.TranClearedDateField;
            }
            set {
                if ((this.TranClearedDateField.Equals(value) != true)) {
                    this.TranClearedDateField = value;
                    this.RaisePropertyChanged("TranClearedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranClearedPerson {
            get {
                return this.TranClearedPersonField;
            }
            set {
                if ((object.ReferenceEquals(this.TranClearedPersonField, value) != true)) {
                    this.TranClearedPersonField = value;
                    this.RaisePropertyChanged("TranClearedPerson");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranClearedTime {
            get {
                return this.TranClearedTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.TranClearedTimeField, value) != true)) {
                    this.TranClearedTimeField = value;
                    this.RaisePropertyChanged("TranClearedTime");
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
        public string TranDocTypeID {
            get {
                return this.TranDocTypeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TranDocTypeIDField, value) != true)) {
                    this.TranDocTypeIDField = value;
                    this.RaisePropertyChanged("TranDocTypeID");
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
        public string TranRef {
            get {
                return this.TranRefField;
            }
            set {
                if ((object.ReferenceEquals(this.TranRefField, value) != true)) {
                    this.TranRefField = value;
                    this.RaisePropertyChanged("TranRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Voided {
            get {
                return this.VoidedField;
            }
            set {
                if ((this.VoidedField.Equals(value) != true)) {
                    this.VoidedField = value;
                    this.RaisePropertyChanged("Voided");
                }
            }
        }
    }
}
