#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CashDtlRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CashDtlRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool allowChgAfterPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> applyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string assetTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal baseAdjAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string baseCurrDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string baseCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int billConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int bitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string branchIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool cashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string checkRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string commentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string companyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool correctionInvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool creditCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool creditMemoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string currSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string currencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string currencyDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool currencySwitchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int custNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string custNumBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string custNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string custNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal dNAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dNCommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dNCustNbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool debitNoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string debitNotesAppliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool deferredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal discountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dispGLAcctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal dispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docDispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docDnAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docInvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docInvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docNetCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docNewBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docRevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docSelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal docWithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool enableAssignLegNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool enableTranDocTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool enableVoidLegNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal exchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool excludedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fiscalCalendarIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int fiscalPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int fiscalYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fiscalYearSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool fullyPaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool gLPostedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gLRefCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gLRefCodeDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gLRefTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal gainLossAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gainLossTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool getDfltTaxIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string groupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool hasLegNumCnfgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int headNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string incomeTaxCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string incomeTaxDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> invDiscountDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> invDueDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal invExchRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string invLegalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool invLockRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string invTermsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string invXRateLabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal invoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal invoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> invoiceDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int invoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string invoiceNumCardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string invoiceNumTermsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int invoiceRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isCreditPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isDiscountforCreditMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string legalNumMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string legalNumStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string legalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool mainSiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal netCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal newBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal nonDeductAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nonDeductCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal nonDeductDocAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal nonDeductRpt1AmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal nonDeductRpt2AmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal nonDeductRpt3AmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool normalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal oldGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int orderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pCashDeskIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int pCashRefNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pNRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> pmtDueDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool postToGLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool postedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rateGrpCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rateGrpDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool redStornoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string redStornoOptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string refCodeStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string retInvoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal revalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> revalueDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool reverseGLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal roundDiffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1DiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1DispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1DnAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1GainLossAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1InvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1InvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1NetCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1NewBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1OldGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1RevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1SelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1TaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt1WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2DiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2DispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2DnAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2GainLossAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2InvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2InvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2NetCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2NewBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2OldGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2RevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2SelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2TaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt2WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3DiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3DispTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3DnAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3GainLossAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3InvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3InvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3NetCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3NewBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3OldGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3RevalueBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3SelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3TaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal rpt3WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sEPADDMsgIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sEPADDPmtIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal selfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string siteCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string soldToCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int soldToCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string soldToCustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long sysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string systemTranTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal taxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> taxReceiptDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string taxReceiptNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string taxRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string taxRemarksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string taxRgnDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool taxableAdjustmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal tranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> tranDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tranDocTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tranTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tranTypeDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string typeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> wHTCertificateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wHTCertificateNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal withholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string xRateLabelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowChgAfterPrint {
            get {
                return this.allowChgAfterPrintField;
            }
            set {
                if ((this.allowChgAfterPrintField.Equals(value) != true)) {
                    this.allowChgAfterPrintField = value;
                    this.RaisePropertyChanged("AllowChgAfterPrint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ApplyDate {
            get {
                return this.applyDateField;
            }
            set {
                if ((this.applyDateField.Equals(value) != true)) {
                    this.applyDateField = value;
                    this.RaisePropertyChanged("ApplyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssetTypeCode {
            get {
                return this.assetTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.assetTypeCodeField, value) != true)) {
                    this.assetTypeCodeField = value;
                    this.RaisePropertyChanged("AssetTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BaseAdjAmt {
            get {
                return this.baseAdjAmtField;
            }
            set {
                if ((this.baseAdjAmtField.Equals(value) != true)) {
                    this.baseAdjAmtField = value;
                    this.RaisePropertyChanged("BaseAdjAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseCurrDesc {
            get {
                return this.baseCurrDescField;
            }
            set {
                if ((object.ReferenceEquals(this.baseCurrDescField, value) != true)) {
                    this.baseCurrDescField = value;
                    this.RaisePropertyChanged("BaseCurrDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseCurrSymbol {
            get {
                return this.baseCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.baseCurrSymbolField, value) != true)) {
                    this.baseCurrSymbolField = value;
                    this.RaisePropertyChanged("BaseCurrSymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BillConNum {
            get {
                return this.billConNumField;
            }
            set {
                if ((this.billConNumField.Equals(value) != true)) {
                    this.billConNumField = value;
                    this.RaisePropertyChanged("BillConNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.bitFlagField;
            }
            set {
                if ((this.bitFlagField.Equals(value) != true)) {
                    this.bitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BranchID {
            get {
                return this.branchIDField;
            }
            set {
                if ((object.ReferenceEquals(this.branchIDField, value) != true)) {
                    this.branchIDField = value;
                    this.RaisePropertyChanged("BranchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Cash {
            get {
                return this.cashField;
            }
            set {
                if ((this.cashField.Equals(value) != true)) {
                    this.cashField = value;
                    this.RaisePropertyChanged("Cash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckRef {
            get {
                return this.checkRefField;
            }
            set {
                if ((object.ReferenceEquals(this.checkRefField, value) != true)) {
                    this.checkRefField = value;
                    this.RaisePropertyChanged("CheckRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                if ((object.ReferenceEquals(this.commentField, value) != true)) {
                    this.commentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                if ((object.ReferenceEquals(this.companyField, value) != true)) {
                    this.companyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CorrectionInv {
            get {
                return this.correctionInvField;
            }
            set {
                if ((this.correctionInvField.Equals(value) != true)) {
                    this.correctionInvField = value;
                    this.RaisePropertyChanged("CorrectionInv");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditCard {
            get {
                return this.creditCardField;
            }
            set {
                if ((this.creditCardField.Equals(value) != true)) {
                    this.creditCardField = value;
                    this.RaisePropertyChanged("CreditCard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditMemo {
            get {
                return this.creditMemoField;
            }
            set {
                if ((this.creditMemoField.Equals(value) != true)) {
                    this.creditMemoField = value;
                    this.RaisePropertyChanged("CreditMemo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrSymbol {
            get {
                return this.currSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.currSymbolField, value) != true)) {
                    this.currSymbolField = value;
                    this.RaisePropertyChanged("CurrSymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.currencyCodeField, value) != true)) {
                    this.currencyCodeField = value;
                    this.RaisePropertyChanged("CurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyDescription {
            get {
                return this.currencyDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.currencyDescriptionField, value) != true)) {
                    this.currencyDescriptionField = value;
                    this.RaisePropertyChanged("CurrencyDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CurrencySwitch {
            get {
                return this.currencySwitchField;
            }
            set {
                if ((this.currencySwitchField.Equals(value) != true)) {
                    this.currencySwitchField = value;
                    this.RaisePropertyChanged("CurrencySwitch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.custNumField;
            }
            set {
                if ((this.custNumField.Equals(value) != true)) {
                    this.custNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumBTName {
            get {
                return this.custNumBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.custNumBTNameField, value) != true)) {
                    this.custNumBTNameField = value;
                    this.RaisePropertyChanged("CustNumBTName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumCustID {
            get {
                return this.custNumCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.custNumCustIDField, value) != true)) {
                    this.custNumCustIDField = value;
                    this.RaisePropertyChanged("CustNumCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumName {
            get {
                return this.custNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.custNumNameField, value) != true)) {
                    this.custNumNameField = value;
                    this.RaisePropertyChanged("CustNumName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DNAmount {
            get {
                return this.dNAmountField;
            }
            set {
                if ((this.dNAmountField.Equals(value) != true)) {
                    this.dNAmountField = value;
                    this.RaisePropertyChanged("DNAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNComments {
            get {
                return this.dNCommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.dNCommentsField, value) != true)) {
                    this.dNCommentsField = value;
                    this.RaisePropertyChanged("DNComments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNCustNbr {
            get {
                return this.dNCustNbrField;
            }
            set {
                if ((object.ReferenceEquals(this.dNCustNbrField, value) != true)) {
                    this.dNCustNbrField = value;
                    this.RaisePropertyChanged("DNCustNbr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DebitNote {
            get {
                return this.debitNoteField;
            }
            set {
                if ((this.debitNoteField.Equals(value) != true)) {
                    this.debitNoteField = value;
                    this.RaisePropertyChanged("DebitNote");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DebitNotesApplied {
            get {
                return this.debitNotesAppliedField;
            }
            set {
                if ((object.ReferenceEquals(this.debitNotesAppliedField, value) != true)) {
                    this.debitNotesAppliedField = value;
                    this.RaisePropertyChanged("DebitNotesApplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Deferred {
            get {
                return this.deferredField;
            }
            set {
                if ((this.deferredField.Equals(value) != true)) {
                    this.deferredField = value;
                    this.RaisePropertyChanged("Deferred");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Discount {
            get {
                return this.discountField;
            }
            set {
                if ((this.discountField.Equals(value) != true)) {
                    this.discountField = value;
                    this.RaisePropertyChanged("Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispGLAcct {
            get {
                return this.dispGLAcctField;
            }
            set {
                if ((object.ReferenceEquals(this.dispGLAcctField, value) != true)) {
                    this.dispGLAcctField = value;
                    this.RaisePropertyChanged("DispGLAcct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DispTranAmt {
            get {
                return this.dispTranAmtField;
            }
            set {
                if ((this.dispTranAmtField.Equals(value) != true)) {
                    this.dispTranAmtField = value;
                    this.RaisePropertyChanged("DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDiscount {
            get {
                return this.docDiscountField;
            }
            set {
                if ((this.docDiscountField.Equals(value) != true)) {
                    this.docDiscountField = value;
                    this.RaisePropertyChanged("DocDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDispTranAmt {
            get {
                return this.docDispTranAmtField;
            }
            set {
                if ((this.docDispTranAmtField.Equals(value) != true)) {
                    this.docDispTranAmtField = value;
                    this.RaisePropertyChanged("DocDispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDnAmount {
            get {
                return this.docDnAmountField;
            }
            set {
                if ((this.docDnAmountField.Equals(value) != true)) {
                    this.docDnAmountField = value;
                    this.RaisePropertyChanged("DocDnAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInvoiceAmt {
            get {
                return this.docInvoiceAmtField;
            }
            set {
                if ((this.docInvoiceAmtField.Equals(value) != true)) {
                    this.docInvoiceAmtField = value;
                    this.RaisePropertyChanged("DocInvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInvoiceBal {
            get {
                return this.docInvoiceBalField;
            }
            set {
                if ((this.docInvoiceBalField.Equals(value) != true)) {
                    this.docInvoiceBalField = value;
                    this.RaisePropertyChanged("DocInvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocNetCash {
            get {
                return this.docNetCashField;
            }
            set {
                if ((this.docNetCashField.Equals(value) != true)) {
                    this.docNetCashField = value;
                    this.RaisePropertyChanged("DocNetCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocNewBalance {
            get {
                return this.docNewBalanceField;
            }
            set {
                if ((this.docNewBalanceField.Equals(value) != true)) {
                    this.docNewBalanceField = value;
                    this.RaisePropertyChanged("DocNewBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocRevalueBal {
            get {
                return this.docRevalueBalField;
            }
            set {
                if ((this.docRevalueBalField.Equals(value) != true)) {
                    this.docRevalueBalField = value;
                    this.RaisePropertyChanged("DocRevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocSelfAssessAmt {
            get {
                return this.docSelfAssessAmtField;
            }
            set {
                if ((this.docSelfAssessAmtField.Equals(value) != true)) {
                    this.docSelfAssessAmtField = value;
                    this.RaisePropertyChanged("DocSelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTaxAmt {
            get {
                return this.docTaxAmtField;
            }
            set {
                if ((this.docTaxAmtField.Equals(value) != true)) {
                    this.docTaxAmtField = value;
                    this.RaisePropertyChanged("DocTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTranAmt {
            get {
                return this.docTranAmtField;
            }
            set {
                if ((this.docTranAmtField.Equals(value) != true)) {
                    this.docTranAmtField = value;
                    this.RaisePropertyChanged("DocTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocWithholdAmt {
            get {
                return this.docWithholdAmtField;
            }
            set {
                if ((this.docWithholdAmtField.Equals(value) != true)) {
                    this.docWithholdAmtField = value;
                    this.RaisePropertyChanged("DocWithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableAssignLegNum {
            get {
                return this.enableAssignLegNumField;
            }
            set {
                if ((this.enableAssignLegNumField.Equals(value) != true)) {
                    this.enableAssignLegNumField = value;
                    this.RaisePropertyChanged("EnableAssignLegNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableTranDocType {
            get {
                return this.enableTranDocTypeField;
            }
            set {
                if ((this.enableTranDocTypeField.Equals(value) != true)) {
                    this.enableTranDocTypeField = value;
                    this.RaisePropertyChanged("EnableTranDocType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableVoidLegNum {
            get {
                return this.enableVoidLegNumField;
            }
            set {
                if ((this.enableVoidLegNumField.Equals(value) != true)) {
                    this.enableVoidLegNumField = value;
                    this.RaisePropertyChanged("EnableVoidLegNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ExchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                if ((this.exchangeRateField.Equals(value) != true)) {
                    this.exchangeRateField = value;
                    this.RaisePropertyChanged("ExchangeRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Excluded {
            get {
                return this.excludedField;
            }
            set {
                if ((this.excludedField.Equals(value) != true)) {
                    this.excludedField = value;
                    this.RaisePropertyChanged("Excluded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FiscalCalendarID {
            get {
                return this.fiscalCalendarIDField;
            }
            set {
                if ((object.ReferenceEquals(this.fiscalCalendarIDField, value) != true)) {
                    this.fiscalCalendarIDField = value;
                    this.RaisePropertyChanged("FiscalCalendarID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FiscalPeriod {
            get {
                return this.fiscalPeriodField;
            }
            set {
                if ((this.fiscalPeriodField.Equals(value) != true)) {
                    this.fiscalPeriodField = value;
                    this.RaisePropertyChanged("FiscalPeriod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FiscalYear {
            get {
                return this.fiscalYearField;
            }
            set {
                if ((this.fiscalYearField.Equals(value) != true)) {
                    this.fiscalYearField = value;
                    this.RaisePropertyChanged("FiscalYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FiscalYearSuffix {
            get {
                return this.fiscalYearSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.fiscalYearSuffixField, value) != true)) {
                    this.fiscalYearSuffixField = value;
                    this.RaisePropertyChanged("FiscalYearSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FullyPaid {
            get {
                return this.fullyPaidField;
            }
            set {
                if ((this.fullyPaidField.Equals(value) != true)) {
                    this.fullyPaidField = value;
                    this.RaisePropertyChanged("FullyPaid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GLPosted {
            get {
                return this.gLPostedField;
            }
            set {
                if ((this.gLPostedField.Equals(value) != true)) {
                    this.gLPostedField = value;
                    this.RaisePropertyChanged("GLPosted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLRefCode {
            get {
                return this.gLRefCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.gLRefCodeField, value) != true)) {
                    this.gLRefCodeField = value;
                    this.RaisePropertyChanged("GLRefCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLRefCodeDesc {
            get {
                return this.gLRefCodeDescField;
            }
            set {
                if ((object.ReferenceEquals(this.gLRefCodeDescField, value) != true)) {
                    this.gLRefCodeDescField = value;
                    this.RaisePropertyChanged("GLRefCodeDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GLRefType {
            get {
                return this.gLRefTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.gLRefTypeField, value) != true)) {
                    this.gLRefTypeField = value;
                    this.RaisePropertyChanged("GLRefType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GainLossAmt {
            get {
                return this.gainLossAmtField;
            }
            set {
                if ((this.gainLossAmtField.Equals(value) != true)) {
                    this.gainLossAmtField = value;
                    this.RaisePropertyChanged("GainLossAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GainLossType {
            get {
                return this.gainLossTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.gainLossTypeField, value) != true)) {
                    this.gainLossTypeField = value;
                    this.RaisePropertyChanged("GainLossType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetDfltTaxIds {
            get {
                return this.getDfltTaxIdsField;
            }
            set {
                if ((this.getDfltTaxIdsField.Equals(value) != true)) {
                    this.getDfltTaxIdsField = value;
                    this.RaisePropertyChanged("GetDfltTaxIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupID {
            get {
                return this.groupIDField;
            }
            set {
                if ((object.ReferenceEquals(this.groupIDField, value) != true)) {
                    this.groupIDField = value;
                    this.RaisePropertyChanged("GroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasLegNumCnfg {
            get {
                return this.hasLegNumCnfgField;
            }
            set {
                if ((this.hasLegNumCnfgField.Equals(value) != true)) {
                    this.hasLegNumCnfgField = value;
                    this.RaisePropertyChanged("HasLegNumCnfg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeadNum {
            get {
                return this.headNumField;
            }
            set {
                if ((this.headNumField.Equals(value) != true)) {
                    this.headNumField = value;
                    this.RaisePropertyChanged("HeadNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomeTaxCode {
            get {
                return this.incomeTaxCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.incomeTaxCodeField, value) != true)) {
                    this.incomeTaxCodeField = value;
                    this.RaisePropertyChanged("IncomeTaxCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomeTaxDescription {
            get {
                return this.incomeTaxDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.incomeTaxDescriptionField, value) != true)) {
                    this.incomeTaxDescriptionField = value;
                    this.RaisePropertyChanged("IncomeTaxDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InvDiscountDate {
            get {
                return this.invDiscountDateField;
            }
            set {
                if ((this.invDiscountDateField.Equals(value) != true)) {
                    this.invDiscountDateField = value;
                    this.RaisePropertyChanged("InvDiscountDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InvDueDate {
            get {
                return this.invDueDateField;
            }
            set {
                if ((this.invDueDateField.Equals(value) != true)) {
                    this.invDueDateField = value;
                    this.RaisePropertyChanged("InvDueDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InvExchRate {
            get {
                return this.invExchRateField;
            }
            set {
                if ((this.invExchRateField.Equals(value) != true)) {
                    this.invExchRateField = value;
                    this.RaisePropertyChanged("InvExchRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvLegalNumber {
            get {
                return this.invLegalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.invLegalNumberField, value) != true)) {
                    this.invLegalNumberField = value;
                    this.RaisePropertyChanged("InvLegalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvLockRate {
            get {
                return this.invLockRateField;
            }
            set {
                if ((this.invLockRateField.Equals(value) != true)) {
                    this.invLockRateField = value;
                    this.RaisePropertyChanged("InvLockRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvTermsCode {
            get {
                return this.invTermsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.invTermsCodeField, value) != true)) {
                    this.invTermsCodeField = value;
                    this.RaisePropertyChanged("InvTermsCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvXRateLabel {
            get {
                return this.invXRateLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.invXRateLabelField, value) != true)) {
                    this.invXRateLabelField = value;
                    this.RaisePropertyChanged("InvXRateLabel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InvoiceAmt {
            get {
                return this.invoiceAmtField;
            }
            set {
                if ((this.invoiceAmtField.Equals(value) != true)) {
                    this.invoiceAmtField = value;
                    this.RaisePropertyChanged("InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InvoiceBal {
            get {
                return this.invoiceBalField;
            }
            set {
                if ((this.invoiceBalField.Equals(value) != true)) {
                    this.invoiceBalField = value;
                    this.RaisePropertyChanged("InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InvoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                if ((this.invoiceDateField.Equals(value) != true)) {
                    this.invoiceDateField = value;
                    this.RaisePropertyChanged("InvoiceDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceNum {
            get {
                return this.invoiceNumField;
            }
            set {
                if ((this.invoiceNumField.Equals(value) != true)) {
                    this.invoiceNumField = value;
                    this.RaisePropertyChanged("InvoiceNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumCardMemberName {
            get {
                return this.invoiceNumCardMemberNameField;
            }
            set {
                if ((object.ReferenceEquals(this.invoiceNumCardMemberNameField, value) != true)) {
                    this.invoiceNumCardMemberNameField = value;
                    this.RaisePropertyChanged("InvoiceNumCardMemberName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumTermsCode {
            get {
                return this.invoiceNumTermsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.invoiceNumTermsCodeField, value) != true)) {
                    this.invoiceNumTermsCodeField = value;
                    this.RaisePropertyChanged("InvoiceNumTermsCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceRef {
            get {
                return this.invoiceRefField;
            }
            set {
                if ((this.invoiceRefField.Equals(value) != true)) {
                    this.invoiceRefField = value;
                    this.RaisePropertyChanged("InvoiceRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCreditPayment {
            get {
                return this.isCreditPaymentField;
            }
            set {
                if ((this.isCreditPaymentField.Equals(value) != true)) {
                    this.isCreditPaymentField = value;
                    this.RaisePropertyChanged("IsCreditPayment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDiscountforCreditM {
            get {
                return this.isDiscountforCreditMField;
            }
            set {
                if ((this.isDiscountforCreditMField.Equals(value) != true)) {
                    this.isDiscountforCreditMField = value;
                    this.RaisePropertyChanged("IsDiscountforCreditM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalNumMessage {
            get {
                return this.legalNumMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.legalNumMessageField, value) != true)) {
                    this.legalNumMessageField = value;
                    this.RaisePropertyChanged("LegalNumMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalNumStyle {
            get {
                return this.legalNumStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.legalNumStyleField, value) != true)) {
                    this.legalNumStyleField = value;
                    this.RaisePropertyChanged("LegalNumStyle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalNumber {
            get {
                return this.legalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.legalNumberField, value) != true)) {
                    this.legalNumberField = value;
                    this.RaisePropertyChanged("LegalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MainSite {
            get {
                return this.mainSiteField;
            }
            set {
                if ((this.mainSiteField.Equals(value) != true)) {
                    this.mainSiteField = value;
                    this.RaisePropertyChanged("MainSite");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NetCash {
            get {
                return this.netCashField;
            }
            set {
                if ((this.netCashField.Equals(value) != true)) {
                    this.netCashField = value;
                    this.RaisePropertyChanged("NetCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NewBalance {
            get {
                return this.newBalanceField;
            }
            set {
                if ((this.newBalanceField.Equals(value) != true)) {
                    this.newBalanceField = value;
                    this.RaisePropertyChanged("NewBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductAmt {
            get {
                return this.nonDeductAmtField;
            }
            set {
                if ((this.nonDeductAmtField.Equals(value) != true)) {
                    this.nonDeductAmtField = value;
                    this.RaisePropertyChanged("NonDeductAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonDeductCode {
            get {
                return this.nonDeductCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.nonDeductCodeField, value) != true)) {
                    this.nonDeductCodeField = value;
                    this.RaisePropertyChanged("NonDeductCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductDocAmt {
            get {
                return this.nonDeductDocAmtField;
            }
            set {
                if ((this.nonDeductDocAmtField.Equals(value) != true)) {
                    this.nonDeductDocAmtField = value;
                    this.RaisePropertyChanged("NonDeductDocAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductRpt1Amt {
            get {
                return this.nonDeductRpt1AmtField;
            }
            set {
                if ((this.nonDeductRpt1AmtField.Equals(value) != true)) {
                    this.nonDeductRpt1AmtField = value;
                    this.RaisePropertyChanged("NonDeductRpt1Amt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductRpt2Amt {
            get {
                return this.nonDeductRpt2AmtField;
            }
            set {
                if ((this.nonDeductRpt2AmtField.Equals(value) != true)) {
                    this.nonDeductRpt2AmtField = value;
                    this.RaisePropertyChanged("NonDeductRpt2Amt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductRpt3Amt {
            get {
                return this.nonDeductRpt3AmtField;
            }
            set {
                if ((this.nonDeductRpt3AmtField.Equals(value) != true)) {
                    this.nonDeductRpt3AmtField = value;
                    this.RaisePropertyChanged("NonDeductRpt3Amt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Normal {
            get {
                return this.normalField;
            }
            set {
                if ((this.normalField.Equals(value) != true)) {
                    this.normalField = value;
                    this.RaisePropertyChanged("Normal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OldGainLoss {
            get {
                return this.oldGainLossField;
            }
            set {
                if ((this.oldGainLossField.Equals(value) != true)) {
                    this.oldGainLossField = value;
                    this.RaisePropertyChanged("OldGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderNum {
            get {
                return this.orderNumField;
            }
            set {
                if ((this.orderNumField.Equals(value) != true)) {
                    this.orderNumField = value;
                    this.RaisePropertyChanged("OrderNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PCashDeskID {
            get {
                return this.pCashDeskIDField;
            }
            set {
                if ((object.ReferenceEquals(this.pCashDeskIDField, value) != true)) {
                    this.pCashDeskIDField = value;
                    this.RaisePropertyChanged("PCashDeskID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PCashRefNum {
            get {
                return this.pCashRefNumField;
            }
            set {
                if ((this.pCashRefNumField.Equals(value) != true)) {
                    this.pCashRefNumField = value;
                    this.RaisePropertyChanged("PCashRefNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PNRef {
            get {
                return this.pNRefField;
            }
            set {
                if ((object.ReferenceEquals(this.pNRefField, value) != true)) {
                    this.pNRefField = value;
                    this.RaisePropertyChanged("PNRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PmtDueDate {
            get {
                return this.pmtDueDateField;
            }
            set {
                if ((this.pmtDueDateField.Equals(value) != true)) {
                    this.pmtDueDateField = value;
                    this.RaisePropertyChanged("PmtDueDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostToGL {
            get {
                return this.postToGLField;
            }
            set {
                if ((this.postToGLField.Equals(value) != true)) {
                    this.postToGLField = value;
                    this.RaisePropertyChanged("PostToGL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Posted {
            get {
                return this.postedField;
            }
            set {
                if ((this.postedField.Equals(value) != true)) {
                    this.postedField = value;
                    this.RaisePropertyChanged("Posted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RateGrpCode {
            get {
                return this.rateGrpCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.rateGrpCodeField, value) != true)) {
                    this.rateGrpCodeField = value;
                    this.RaisePropertyChanged("RateGrpCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RateGrpDescription {
            get {
                return this.rateGrpDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.rateGrpDescriptionField, value) != true)) {
                    this.rateGrpDescriptionField = value;
                    this.RaisePropertyChanged("RateGrpDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedStorno {
            get {
                return this.redStornoField;
            }
            set {
                if ((this.redStornoField.Equals(value) != true)) {
                    this.redStornoField = value;
                    this.RaisePropertyChanged("RedStorno");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RedStornoOpt {
            get {
                return this.redStornoOptField;
            }
            set {
                if ((object.ReferenceEquals(this.redStornoOptField, value) != true)) {
                    this.redStornoOptField = value;
                    this.RaisePropertyChanged("RedStornoOpt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefCodeStatus {
            get {
                return this.refCodeStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.refCodeStatusField, value) != true)) {
                    this.refCodeStatusField = value;
                    this.RaisePropertyChanged("RefCodeStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                if ((object.ReferenceEquals(this.referenceField, value) != true)) {
                    this.referenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetInvoiceNum {
            get {
                return this.retInvoiceNumField;
            }
            set {
                if ((object.ReferenceEquals(this.retInvoiceNumField, value) != true)) {
                    this.retInvoiceNumField = value;
                    this.RaisePropertyChanged("RetInvoiceNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RevalueBal {
            get {
                return this.revalueBalField;
            }
            set {
                if ((this.revalueBalField.Equals(value) != true)) {
                    this.revalueBalField = value;
                    this.RaisePropertyChanged("RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RevalueDate {
            get {
                return this.revalueDateField;
            }
            set {
                if ((this.revalueDateField.Equals(value) != true)) {
                    this.revalueDateField = value;
                    this.RaisePropertyChanged("RevalueDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReverseGL {
            get {
                return this.reverseGLField;
            }
            set {
                if ((this.reverseGLField.Equals(value) != true)) {
                    this.reverseGLField = value;
                    this.RaisePropertyChanged("ReverseGL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RoundDiff {
            get {
                return this.roundDiffField;
            }
            set {
                if ((this.roundDiffField.Equals(value) != true)) {
                    this.roundDiffField = value;
                    this.RaisePropertyChanged("RoundDiff");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1Discount {
            get {
                return this.rpt1DiscountField;
            }
            set {
                if ((this.rpt1DiscountField.Equals(value) != true)) {
                    this.rpt1DiscountField = value;
                    this.RaisePropertyChanged("Rpt1Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DispTranAmt {
            get {
                return this.rpt1DispTranAmtField;
            }
            set {
                if ((this.rpt1DispTranAmtField.Equals(value) != true)) {
                    this.rpt1DispTranAmtField = value;
                    this.RaisePropertyChanged("Rpt1DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DnAmount {
            get {
                return this.rpt1DnAmountField;
            }
            set {
                if ((this.rpt1DnAmountField.Equals(value) != true)) {
                    this.rpt1DnAmountField = value;
                    this.RaisePropertyChanged("Rpt1DnAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1GainLossAmt {
            get {
                return this.rpt1GainLossAmtField;
            }
            set {
                if ((this.rpt1GainLossAmtField.Equals(value) != true)) {
                    this.rpt1GainLossAmtField = value;
                    this.RaisePropertyChanged("Rpt1GainLossAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InvoiceAmt {
            get {
                return this.rpt1InvoiceAmtField;
            }
            set {
                if ((this.rpt1InvoiceAmtField.Equals(value) != true)) {
                    this.rpt1InvoiceAmtField = value;
                    this.RaisePropertyChanged("Rpt1InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InvoiceBal {
            get {
                return this.rpt1InvoiceBalField;
            }
            set {
                if ((this.rpt1InvoiceBalField.Equals(value) != true)) {
                    this.rpt1InvoiceBalField = value;
                    this.RaisePropertyChanged("Rpt1InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1NetCash {
            get {
                return this.rpt1NetCashField;
            }
            set {
                if ((this.rpt1NetCashField.Equals(value) != true)) {
                    this.rpt1NetCashField = value;
                    this.RaisePropertyChanged("Rpt1NetCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1NewBalance {
            get {
                return this.rpt1NewBalanceField;
            }
            set {
                if ((this.rpt1NewBalanceField.Equals(value) != true)) {
                    this.rpt1NewBalanceField = value;
                    this.RaisePropertyChanged("Rpt1NewBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1OldGainLoss {
            get {
                return this.rpt1OldGainLossField;
            }
            set {
                if ((this.rpt1OldGainLossField.Equals(value) != true)) {
                    this.rpt1OldGainLossField = value;
                    this.RaisePropertyChanged("Rpt1OldGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1RevalueBal {
            get {
                return this.rpt1RevalueBalField;
            }
            set {
                if ((this.rpt1RevalueBalField.Equals(value) != true)) {
                    this.rpt1RevalueBalField = value;
                    this.RaisePropertyChanged("Rpt1RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1SelfAssessAmt {
            get {
                return this.rpt1SelfAssessAmtField;
            }
            set {
                if ((this.rpt1SelfAssessAmtField.Equals(value) != true)) {
                    this.rpt1SelfAssessAmtField = value;
                    this.RaisePropertyChanged("Rpt1SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1TaxAmt {
            get {
                return this.rpt1TaxAmtField;
            }
            set {
                if ((this.rpt1TaxAmtField.Equals(value) != true)) {
                    this.rpt1TaxAmtField = value;
                    this.RaisePropertyChanged("Rpt1TaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1TranAmt {
            get {
                return this.rpt1TranAmtField;
            }
            set {
                if ((this.rpt1TranAmtField.Equals(value) != true)) {
                    this.rpt1TranAmtField = value;
                    this.RaisePropertyChanged("Rpt1TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1WithholdAmt {
            get {
                return this.rpt1WithholdAmtField;
            }
            set {
                if ((this.rpt1WithholdAmtField.Equals(value) != true)) {
                    this.rpt1WithholdAmtField = value;
                    this.RaisePropertyChanged("Rpt1WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2Discount {
            get {
                return this.rpt2DiscountField;
            }
            set {
                if ((this.rpt2DiscountField.Equals(value) != true)) {
                    this.rpt2DiscountField = value;
                    this.RaisePropertyChanged("Rpt2Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DispTranAmt {
            get {
                return this.rpt2DispTranAmtField;
            }
            set {
                if ((this.rpt2DispTranAmtField.Equals(value) != true)) {
                    this.rpt2DispTranAmtField = value;
                    this.RaisePropertyChanged("Rpt2DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DnAmount {
            get {
                return this.rpt2DnAmountField;
            }
            set {
                if ((this.rpt2DnAmountField.Equals(value) != true)) {
                    this.rpt2DnAmountField = value;
                    this.RaisePropertyChanged("Rpt2DnAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2GainLossAmt {
            get {
                return this.rpt2GainLossAmtField;
            }
            set {
                if ((this.rpt2GainLossAmtField.Equals(value) != true)) {
                    this.rpt2GainLossAmtField = value;
                    this.RaisePropertyChanged("Rpt2GainLossAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InvoiceAmt {
            get {
                return this.rpt2InvoiceAmtField;
            }
            set {
                if ((this.rpt2InvoiceAmtField.Equals(value) != true)) {
                    this.rpt2InvoiceAmtField = value;
                    this.RaisePropertyChanged("Rpt2InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InvoiceBal {
            get {
                return this.rpt2InvoiceBalField;
            }
            set {
                if ((this.rpt2InvoiceBalField.Equals(value) != true)) {
                    this.rpt2InvoiceBalField = value;
                    this.RaisePropertyChanged("Rpt2InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2NetCash {
            get {
                return this.rpt2NetCashField;
            }
            set {
                if ((this.rpt2NetCashField.Equals(value) != true)) {
                    this.rpt2NetCashField = value;
                    this.RaisePropertyChanged("Rpt2NetCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2NewBalance {
            get {
                return this.rpt2NewBalanceField;
            }
            set {
                if ((this.rpt2NewBalanceField.Equals(value) != true)) {
                    this.rpt2NewBalanceField = value;
                    this.RaisePropertyChanged("Rpt2NewBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2OldGainLoss {
            get {
                return this.rpt2OldGainLossField;
            }
            set {
                if ((this.rpt2OldGainLossField.Equals(value) != true)) {
                    this.rpt2OldGainLossField = value;
                    this.RaisePropertyChanged("Rpt2OldGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2RevalueBal {
            get {
                return this.rpt2RevalueBalField;
            }
            set {
                if ((this.rpt2RevalueBalField.Equals(value) != true)) {
                    this.rpt2RevalueBalField = value;
                    this.RaisePropertyChanged("Rpt2RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2SelfAssessAmt {
            get {
                return this.rpt2SelfAssessAmtField;
            }
            set {
                if ((this.rpt2SelfAssessAmtField.Equals(value) != true)) {
                    this.rpt2SelfAssessAmtField = value;
                    this.RaisePropertyChanged("Rpt2SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2TaxAmt {
            get {
                return this.rpt2TaxAmtField;
            }
            set {
                if ((this.rpt2TaxAmtField.Equals(value) != true)) {
                    this.rpt2TaxAmtField = value;
                    this.RaisePropertyChanged("Rpt2TaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2TranAmt {
            get {
                return this.rpt2TranAmtField;
            }
            set {
                if ((this.rpt2TranAmtField.Equals(value) != true)) {
                    this.rpt2TranAmtField = value;
                    this.RaisePropertyChanged("Rpt2TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2WithholdAmt {
            get {
                return this.rpt2WithholdAmtField;
            }
            set {
                if ((this.rpt2WithholdAmtField.Equals(value) != true)) {
                    this.rpt2WithholdAmtField = value;
                    this.RaisePropertyChanged("Rpt2WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3Discount {
            get {
                return this.rpt3DiscountField;
            }
            set {
                if ((this.rpt3DiscountField.Equals(value) != true)) {
                    this.rpt3DiscountField = value;
                    this.RaisePropertyChanged("Rpt3Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DispTranAmt {
            get {
                return this.rpt3DispTranAmtField;
            }
            set {
                if ((this.rpt3DispTranAmtField.Equals(value) != true)) {
                    this.rpt3DispTranAmtField = value;
                    this.RaisePropertyChanged("Rpt3DispTranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DnAmount {
            get {
                return this.rpt3DnAmountField;
            }
            set {
                if ((this.rpt3DnAmountField.Equals(value) != true)) {
                    this.rpt3DnAmountField = value;
                    this.RaisePropertyChanged("Rpt3DnAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3GainLossAmt {
            get {
                return this.rpt3GainLossAmtField;
            }
            set {
                if ((this.rpt3GainLossAmtField.Equals(value) != true)) {
                    this.rpt3GainLossAmtField = value;
                    this.RaisePropertyChanged("Rpt3GainLossAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InvoiceAmt {
            get {
                return this.rpt3InvoiceAmtField;
            }
            set {
                if ((this.rpt3InvoiceAmtField.Equals(value) != true)) {
                    this.rpt3InvoiceAmtField = value;
                    this.RaisePropertyChanged("Rpt3InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InvoiceBal {
            get {
                return this.rpt3InvoiceBalField;
            }
            set {
                if ((this.rpt3InvoiceBalField.Equals(value) != true)) {
                    this.rpt3InvoiceBalField = value;
                    this.RaisePropertyChanged("Rpt3InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3NetCash {
            get {
                return this.rpt3NetCashField;
            }
            set {
                if ((this.rpt3NetCashField.Equals(value) != true)) {
                    this.rpt3NetCashField = value;
                    this.RaisePropertyChanged("Rpt3NetCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3NewBalance {
            get {
                return this.rpt3NewBalanceField;
            }
            set {
                if ((this.rpt3NewBalanceField.Equals(value) != true)) {
                    this.rpt3NewBalanceField = value;
                    this.RaisePropertyChanged("Rpt3NewBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3OldGainLoss {
            get {
                return this.rpt3OldGainLossField;
            }
            set {
                if ((this.rpt3OldGainLossField.Equals(value) != true)) {
                    this.rpt3OldGainLossField = value;
                    this.RaisePropertyChanged("Rpt3OldGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3RevalueBal {
            get {
                return this.rpt3RevalueBalField;
            }
            set {
                if ((this.rpt3RevalueBalField.Equals(value) != true)) {
                    this.rpt3RevalueBalField = value;
                    this.RaisePropertyChanged("Rpt3RevalueBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3SelfAssessAmt {
            get {
                return this.rpt3SelfAssessAmtField;
            }
            set {
                if ((this.rpt3SelfAssessAmtField.Equals(value) != true)) {
                    this.rpt3SelfAssessAmtField = value;
                    this.RaisePropertyChanged("Rpt3SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3TaxAmt {
            get {
                return this.rpt3TaxAmtField;
            }
            set {
                if ((this.rpt3TaxAmtField.Equals(value) != true)) {
                    this.rpt3TaxAmtField = value;
                    this.RaisePropertyChanged("Rpt3TaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3TranAmt {
            get {
                return this.rpt3TranAmtField;
            }
            set {
                if ((this.rpt3TranAmtField.Equals(value) != true)) {
                    this.rpt3TranAmtField = value;
                    this.RaisePropertyChanged("Rpt3TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3WithholdAmt {
            get {
                return this.rpt3WithholdAmtField;
            }
            set {
                if ((this.rpt3WithholdAmtField.Equals(value) != true)) {
                    this.rpt3WithholdAmtField = value;
                    this.RaisePropertyChanged("Rpt3WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SEPADDMsgID {
            get {
                return this.sEPADDMsgIDField;
            }
            set {
                if ((object.ReferenceEquals(this.sEPADDMsgIDField, value) != true)) {
                    this.sEPADDMsgIDField = value;
                    this.RaisePropertyChanged("SEPADDMsgID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SEPADDPmtID {
            get {
                return this.sEPADDPmtIDField;
            }
            set {
                if ((object.ReferenceEquals(this.sEPADDPmtIDField, value) != true)) {
                    this.sEPADDPmtIDField = value;
                    this.RaisePropertyChanged("SEPADDPmtID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SelfAssessAmt {
            get {
                return this.selfAssessAmtField;
            }
            set {
                if ((this.selfAssessAmtField.Equals(value) != true)) {
                    this.selfAssessAmtField = value;
                    this.RaisePropertyChanged("SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteCode {
            get {
                return this.siteCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.siteCodeField, value) != true)) {
                    this.siteCodeField = value;
                    this.RaisePropertyChanged("SiteCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SoldToCustID {
            get {
                return this.soldToCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.soldToCustIDField, value) != true)) {
                    this.soldToCustIDField = value;
                    this.RaisePropertyChanged("SoldToCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SoldToCustNum {
            get {
                return this.soldToCustNumField;
            }
            set {
                if ((this.soldToCustNumField.Equals(value) != true)) {
                    this.soldToCustNumField = value;
                    this.RaisePropertyChanged("SoldToCustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SoldToCustomerName {
            get {
                return this.soldToCustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.soldToCustomerNameField, value) != true)) {
                    this.soldToCustomerNameField = value;
                    this.RaisePropertyChanged("SoldToCustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.sysRevIDField;
            }
            set {
                if ((this.sysRevIDField.Equals(value) != true)) {
                    this.sysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemTranType {
            get {
                return this.systemTranTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.systemTranTypeField, value) != true)) {
                    this.systemTranTypeField = value;
                    this.RaisePropertyChanged("SystemTranType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TaxAmt {
            get {
                return this.taxAmtField;
            }
            set {
                if ((this.taxAmtField.Equals(value) != true)) {
                    this.taxAmtField = value;
                    this.RaisePropertyChanged("TaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TaxReceiptDate {
            get {
                return this.taxReceiptDateField;
            }
            set {
                if ((this.taxReceiptDateField.Equals(value) != true)) {
                    this.taxReceiptDateField = value;
                    this.RaisePropertyChanged("TaxReceiptDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxReceiptNo {
            get {
                return this.taxReceiptNoField;
            }
            set {
                if ((object.ReferenceEquals(this.taxReceiptNoField, value) != true)) {
                    this.taxReceiptNoField = value;
                    this.RaisePropertyChanged("TaxReceiptNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegionCode {
            get {
                return this.taxRegionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.taxRegionCodeField, value) != true)) {
                    this.taxRegionCodeField = value;
                    this.RaisePropertyChanged("TaxRegionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRemarks {
            get {
                return this.taxRemarksField;
            }
            set {
                if ((object.ReferenceEquals(this.taxRemarksField, value) != true)) {
                    this.taxRemarksField = value;
                    this.RaisePropertyChanged("TaxRemarks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRgnDescription {
            get {
                return this.taxRgnDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.taxRgnDescriptionField, value) != true)) {
                    this.taxRgnDescriptionField = value;
                    this.RaisePropertyChanged("TaxRgnDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TaxableAdjustment {
            get {
                return this.taxableAdjustmentField;
            }
            set {
                if ((this.taxableAdjustmentField.Equals(value) != true)) {
                    this.taxableAdjustmentField = value;
                    this.RaisePropertyChanged("TaxableAdjustment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TranAmt {
            get {
                return this.tranAmtField;
            }
            set {
                if ((this.tranAmtField.Equals(value) != true)) {
                    this.tranAmtField = value;
                    this.RaisePropertyChanged("TranAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TranDate {
            get {
                return this.tranDateField;
            }
            set {
                if ((this.tranDateField.Equals(value) != true)) {
                    this.tranDateField = value;
                    this.RaisePropertyChanged("TranDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranDocTypeID {
            get {
                return this.tranDocTypeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.tranDocTypeIDField, value) != true)) {
                    this.tranDocTypeIDField = value;
                    this.RaisePropertyChanged("TranDocTypeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranType {
            get {
                return this.tranTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.tranTypeField, value) != true)) {
                    this.tranTypeField = value;
                    this.RaisePropertyChanged("TranType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranTypeDesc {
            get {
                return this.tranTypeDescField;
            }
            set {
                if ((object.ReferenceEquals(this.tranTypeDescField, value) != true)) {
                    this.tranTypeDescField = value;
                    this.RaisePropertyChanged("TranTypeDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                if ((object.ReferenceEquals(this.typeField, value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> WHTCertificateDate {
            get {
                return this.wHTCertificateDateField;
            }
            set {
                if ((this.wHTCertificateDateField.Equals(value) != true)) {
                    this.wHTCertificateDateField = value;
                    this.RaisePropertyChanged("WHTCertificateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WHTCertificateNo {
            get {
                return this.wHTCertificateNoField;
            }
            set {
                if ((object.ReferenceEquals(this.wHTCertificateNoField, value) != true)) {
                    this.wHTCertificateNoField = value;
                    this.RaisePropertyChanged("WHTCertificateNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WithholdAmt {
            get {
                return this.withholdAmtField;
            }
            set {
                if ((this.withholdAmtField.Equals(value) != true)) {
                    this.withholdAmtField = value;
                    this.RaisePropertyChanged("WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRateLabel {
            get {
                return this.xRateLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.xRateLabelField, value) != true)) {
                    this.xRateLabelField = value;
                    this.RaisePropertyChanged("XRateLabel");
                }
            }
        }
    }
}

#pragma warning restore 1591
