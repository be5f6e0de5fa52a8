namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CashHeadRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CashHeadRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AVSAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AVSZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountCardNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AllocDepBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AllocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowChgAfterPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowUpdSettlementCurrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmtToAllocField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ApplyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ApplyHeadNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssetTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDBankNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankAcctIDDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankBaseXRateLabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankExchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankRcptExchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankRcptExchangeRate10DField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankRcptXRateLabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankTranIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BankTransDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BaseCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BaseCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillToNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BranchIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CCAllowSalesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCApprovalNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCCSCIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCCSCIDTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCDocAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCDocFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCDocTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCDocTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CCEnableAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CCEnableCSCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCStreetAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CCTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCTranIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCTranTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CMAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMCurrencyCodeCurrDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMCurrencyCodeCurrNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMCurrencyCodeCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMCurrencyCodeCurrencyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMCurrencyCodeDocumentDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSCResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardStoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardmemberReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CashBookNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CashbookLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CashbookLineDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ContractDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CorrectionInvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditMemoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CreditMemoNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CurrAmtSelectedField;
        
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
        private string CustFullAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DebNoteOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeferredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisableFieldsForPCashDocField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DiscountDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DispGLAcctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocAllocDepBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocAllocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocAmtToAllocField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocAppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDepAppliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocReceiptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocSelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTranTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocUnAppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocUnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocWithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DocumentNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableAssignLegNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableGetDefaultAcctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableTranDocTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableTransactionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableVoidLegNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ExchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpirationMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpirationYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalCalendarIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FiscalPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FiscalYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FiscalYearSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FullyPaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GLPostedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLRefCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLRefCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GLRefTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GetDfltTaxIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasLegNumCnfgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeadNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncomeTaxCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncomeTaxDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvcLegalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InvoiceDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InvoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceNumCardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceNumTermsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLckedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumberDspField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LockRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LockStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MainSiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MandateReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NonDeductAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NonDeductCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NonDeductDocAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NonDeductRpt1AmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NonDeductRpt2AmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NonDeductRpt3AmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NormalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OtherReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PCashDeskIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PCashDocDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PCashRefNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PMUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayeeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RateGrpCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RateGrpDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RcptCurrencyCodeCurrDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RcptCurrencyCodeCurrNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RcptCurrencyCodeCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RcptCurrencyCodeCurrencyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RcptCurrencyCodeDocumentDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReadyToCalcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecalcBeforePostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ReceiptAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferencePNRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RetInvoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReverseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ReverseRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1AllocDepBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1AllocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1AppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1CCAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1CCFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1CCTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1CCTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1SelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TranTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1UnAppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1UnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2AllocDepBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2AllocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2AppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2CCAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2CCFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2CCTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2CCTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2SelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TranTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2UnAppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2UnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3AllocDepBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3AllocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3AppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3CCAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3CCFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3CCTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3CCTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3SelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TranTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3UnAppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3UnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RvnJrnUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SEPADDExportDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SalesOrderValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SelfAssessAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SettlementExchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SettlementExchangeRate10DField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SettlementXRateLabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SoldToCustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemTranTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegionCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRemarksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxWhldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxWhldCalcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalRoundDiffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TranAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TranDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranDocTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TranTaxAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranTypeDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UnAppliedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnappliedAmountAppliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XRateLabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool calcRateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AVSAddr {
            get {
                return this.AVSAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.AVSAddrField, value) != true)) {
                    this.AVSAddrField = value;
                    this.RaisePropertyChanged("AVSAddr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AVSZip {
            get {
                return this.AVSZipField;
            }
            set {
                if ((object.ReferenceEquals(this.AVSZipField, value) != true)) {
                    this.AVSZipField = value;
                    this.RaisePropertyChanged("AVSZip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCardNo {
            get {
                return this.AccountCardNoField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCardNoField, value) != true)) {
                    this.AccountCardNoField = value;
                    this.RaisePropertyChanged("AccountCardNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber {
            get {
                return this.AccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountNumberField, value) != true)) {
                    this.AccountNumberField = value;
                    this.RaisePropertyChanged("AccountNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AllocDepBal {
            get {
                return this.AllocDepBalField;
            }
            set {
                if ((this.AllocDepBalField.Equals(value) != true)) {
                    this.AllocDepBalField = value;
                    this.RaisePropertyChanged("AllocDepBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AllocatedAmt {
            get {
                return this.AllocatedAmtField;
            }
            set {
                if ((this.AllocatedAmtField.Equals(value) != true)) {
                    this.AllocatedAmtField = value;
                    this.RaisePropertyChanged("AllocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowChgAfterPrint {
            get {
                return this.AllowChgAfterPrintField;
            }
            set {
                if ((this.AllowChgAfterPrintField.Equals(value) != true)) {
                    this.AllowChgAfterPrintField = value;
                    this.RaisePropertyChanged("AllowChgAfterPrint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowUpdSettlementCurr {
            get {
                return this.AllowUpdSettlementCurrField;
            }
            set {
                if ((this.AllowUpdSettlementCurrField.Equals(value) != true)) {
                    this.AllowUpdSettlementCurrField = value;
                    this.RaisePropertyChanged("AllowUpdSettlementCurr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AmtToAlloc {
            get {
                return this.AmtToAllocField;
            }
            set {
                if ((this.AmtToAllocField.Equals(value) != true)) {
                    this.AmtToAllocField = value;
                    this.RaisePropertyChanged("AmtToAlloc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AppliedAmt {
            get {
                return this.AppliedAmtField;
            }
            set {
                if ((this.AppliedAmtField.Equals(value) != true)) {
                    this.AppliedAmtField = value;
                    this.RaisePropertyChanged("AppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ApplyDate {
            get {
                return this.ApplyDateField;
            }
            set {
                if ((this.ApplyDateField.Equals(value) != true)) {
                    this.ApplyDateField = value;
                    this.RaisePropertyChanged("ApplyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ApplyHeadNum {
            get {
                return this.ApplyHeadNumField;
            }
            set {
                if ((this.ApplyHeadNumField.Equals(value) != true)) {
                    this.ApplyHeadNumField = value;
                    this.RaisePropertyChanged("ApplyHeadNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssetTypeCode {
            get {
                return this.AssetTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AssetTypeCodeField, value) != true)) {
                    this.AssetTypeCodeField = value;
                    this.RaisePropertyChanged("AssetTypeCode");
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
        public decimal BankAmount {
            get {
                return this.BankAmountField;
            }
            set {
                if ((this.BankAmountField.Equals(value) != true)) {
                    this.BankAmountField = value;
                    this.RaisePropertyChanged("BankAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankBaseXRateLabel {
            get {
                return this.BankBaseXRateLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.BankBaseXRateLabelField, value) != true)) {
                    this.BankBaseXRateLabelField = value;
                    this.RaisePropertyChanged("BankBaseXRateLabel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankCurrSymbol {
            get {
                return this.BankCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.BankCurrSymbolField, value) != true)) {
                    this.BankCurrSymbolField = value;
                    this.RaisePropertyChanged("BankCurrSymbol");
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
        public decimal BankExchangeRate {
            get {
                return this.BankExchangeRateField;
            }
            set {
                if ((this.BankExchangeRateField.Equals(value) != true)) {
                    this.BankExchangeRateField = value;
                    this.RaisePropertyChanged("BankExchangeRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BankRcptExchangeRate {
            get {
                return this.BankRcptExchangeRateField;
            }
            set {
                if ((this.BankRcptExchangeRateField.Equals(value) != true)) {
                    this.BankRcptExchangeRateField = value;
                    this.RaisePropertyChanged("BankRcptExchangeRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BankRcptExchangeRate10D {
            get {
                return this.BankRcptExchangeRate10DField;
            }
            set {
                if ((this.BankRcptExchangeRate10DField.Equals(value) != true)) {
                    this.BankRcptExchangeRate10DField = value;
                    this.RaisePropertyChanged("BankRcptExchangeRate10D");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankRcptXRateLabel {
            get {
                return this.BankRcptXRateLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.BankRcptXRateLabelField, value) != true)) {
                    this.BankRcptXRateLabelField = value;
                    this.RaisePropertyChanged("BankRcptXRateLabel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankTranID {
            get {
                return this.BankTranIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BankTranIDField, value) != true)) {
                    this.BankTranIDField = value;
                    this.RaisePropertyChanged("BankTranID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BankTransDate {
            get {
                return this.BankTransDateField;
            }
            set {
                if ((this.BankTransDateField.Equals(value) != true)) {
                    this.BankTransDateField = value;
                    this.RaisePropertyChanged("BankTransDate");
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
        public string BaseCurrencyCode {
            get {
                return this.BaseCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseCurrencyCodeField, value) != true)) {
                    this.BaseCurrencyCodeField = value;
                    this.RaisePropertyChanged("BaseCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillToName {
            get {
                return this.BillToNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BillToNameField, value) != true)) {
                    this.BillToNameField = value;
                    this.RaisePropertyChanged("BillToName");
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
        public string BranchID {
            get {
                return this.BranchIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BranchIDField, value) != true)) {
                    this.BranchIDField = value;
                    this.RaisePropertyChanged("BranchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CCAllowSales {
            get {
                return this.CCAllowSalesField;
            }
            set {
                if ((this.CCAllowSalesField.Equals(value) != true)) {
                    this.CCAllowSalesField = value;
                    this.RaisePropertyChanged("CCAllowSales");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCAmount {
            get {
                return this.CCAmountField;
            }
            set {
                if ((this.CCAmountField.Equals(value) != true)) {
                    this.CCAmountField = value;
                    this.RaisePropertyChanged("CCAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCApprovalNum {
            get {
                return this.CCApprovalNumField;
            }
            set {
                if ((object.ReferenceEquals(this.CCApprovalNumField, value) != true)) {
                    this.CCApprovalNumField = value;
                    this.RaisePropertyChanged("CCApprovalNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCCSCID {
            get {
                return this.CCCSCIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CCCSCIDField, value) != true)) {
                    this.CCCSCIDField = value;
                    this.RaisePropertyChanged("CCCSCID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCCSCIDToken {
            get {
                return this.CCCSCIDTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.CCCSCIDTokenField, value) != true)) {
                    this.CCCSCIDTokenField = value;
                    this.RaisePropertyChanged("CCCSCIDToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCDocAmount {
            get {
                return this.CCDocAmountField;
            }
            set {
                if ((this.CCDocAmountField.Equals(value) != true)) {
                    this.CCDocAmountField = value;
                    this.RaisePropertyChanged("CCDocAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCDocFreight {
            get {
                return this.CCDocFreightField;
            }
            set {
                if ((this.CCDocFreightField.Equals(value) != true)) {
                    this.CCDocFreightField = value;
                    this.RaisePropertyChanged("CCDocFreight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCDocTax {
            get {
                return this.CCDocTaxField;
            }
            set {
                if ((this.CCDocTaxField.Equals(value) != true)) {
                    this.CCDocTaxField = value;
                    this.RaisePropertyChanged("CCDocTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCDocTotal {
            get {
                return this.CCDocTotalField;
            }
            set {
                if ((this.CCDocTotalField.Equals(value) != true)) {
                    this.CCDocTotalField = value;
                    this.RaisePropertyChanged("CCDocTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CCEnableAddress {
            get {
                return this.CCEnableAddressField;
            }
            set {
                if ((this.CCEnableAddressField.Equals(value) != true)) {
                    this.CCEnableAddressField = value;
                    this.RaisePropertyChanged("CCEnableAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CCEnableCSC {
            get {
                return this.CCEnableCSCField;
            }
            set {
                if ((this.CCEnableCSCField.Equals(value) != true)) {
                    this.CCEnableCSCField = value;
                    this.RaisePropertyChanged("CCEnableCSC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCFreight {
            get {
                return this.CCFreightField;
            }
            set {
                if ((this.CCFreightField.Equals(value) != true)) {
                    this.CCFreightField = value;
                    this.RaisePropertyChanged("CCFreight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCResponse {
            get {
                return this.CCResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.CCResponseField, value) != true)) {
                    this.CCResponseField = value;
                    this.RaisePropertyChanged("CCResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCStreetAddr {
            get {
                return this.CCStreetAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.CCStreetAddrField, value) != true)) {
                    this.CCStreetAddrField = value;
                    this.RaisePropertyChanged("CCStreetAddr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCTax {
            get {
                return this.CCTaxField;
            }
            set {
                if ((this.CCTaxField.Equals(value) != true)) {
                    this.CCTaxField = value;
                    this.RaisePropertyChanged("CCTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCTotal {
            get {
                return this.CCTotalField;
            }
            set {
                if ((this.CCTotalField.Equals(value) != true)) {
                    this.CCTotalField = value;
                    this.RaisePropertyChanged("CCTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCTranID {
            get {
                return this.CCTranIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CCTranIDField, value) != true)) {
                    this.CCTranIDField = value;
                    this.RaisePropertyChanged("CCTranID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCTranType {
            get {
                return this.CCTranTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CCTranTypeField, value) != true)) {
                    this.CCTranTypeField = value;
                    this.RaisePropertyChanged("CCTranType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CCZip {
            get {
                return this.CCZipField;
            }
            set {
                if ((object.ReferenceEquals(this.CCZipField, value) != true)) {
                    this.CCZipField = value;
                    this.RaisePropertyChanged("CCZip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CMAmount {
            get {
                return this.CMAmountField;
            }
            set {
                if ((this.CMAmountField.Equals(value) != true)) {
                    this.CMAmountField = value;
                    this.RaisePropertyChanged("CMAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMCurrencyCode {
            get {
                return this.CMCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CMCurrencyCodeField, value) != true)) {
                    this.CMCurrencyCodeField = value;
                    this.RaisePropertyChanged("CMCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMCurrencyCodeCurrDesc {
            get {
                return this.CMCurrencyCodeCurrDescField;
            }
            set {
                if ((object.ReferenceEquals(this.CMCurrencyCodeCurrDescField, value) != true)) {
                    this.CMCurrencyCodeCurrDescField = value;
                    this.RaisePropertyChanged("CMCurrencyCodeCurrDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMCurrencyCodeCurrName {
            get {
                return this.CMCurrencyCodeCurrNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CMCurrencyCodeCurrNameField, value) != true)) {
                    this.CMCurrencyCodeCurrNameField = value;
                    this.RaisePropertyChanged("CMCurrencyCodeCurrName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMCurrencyCodeCurrSymbol {
            get {
                return this.CMCurrencyCodeCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.CMCurrencyCodeCurrSymbolField, value) != true)) {
                    this.CMCurrencyCodeCurrSymbolField = value;
                    this.RaisePropertyChanged("CMCurrencyCodeCurrSymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMCurrencyCodeCurrencyID {
            get {
                return this.CMCurrencyCodeCurrencyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CMCurrencyCodeCurrencyIDField, value) != true)) {
                    this.CMCurrencyCodeCurrencyIDField = value;
                    this.RaisePropertyChanged("CMCurrencyCodeCurrencyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMCurrencyCodeDocumentDesc {
            get {
                return this.CMCurrencyCodeDocumentDescField;
            }
            set {
                if ((object.ReferenceEquals(this.CMCurrencyCodeDocumentDescField, value) != true)) {
                    this.CMCurrencyCodeDocumentDescField = value;
                    this.RaisePropertyChanged("CMCurrencyCodeDocumentDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSCResult {
            get {
                return this.CSCResultField;
            }
            set {
                if ((object.ReferenceEquals(this.CSCResultField, value) != true)) {
                    this.CSCResultField = value;
                    this.RaisePropertyChanged("CSCResult");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardID {
            get {
                return this.CardIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CardIDField, value) != true)) {
                    this.CardIDField = value;
                    this.RaisePropertyChanged("CardID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardMemberName {
            get {
                return this.CardMemberNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CardMemberNameField, value) != true)) {
                    this.CardMemberNameField = value;
                    this.RaisePropertyChanged("CardMemberName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNumber {
            get {
                return this.CardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CardNumberField, value) != true)) {
                    this.CardNumberField = value;
                    this.RaisePropertyChanged("CardNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardStore {
            get {
                return this.CardStoreField;
            }
            set {
                if ((object.ReferenceEquals(this.CardStoreField, value) != true)) {
                    this.CardStoreField = value;
                    this.RaisePropertyChanged("CardStore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardType {
            get {
                return this.CardTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CardTypeField, value) != true)) {
                    this.CardTypeField = value;
                    this.RaisePropertyChanged("CardType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardTypeDescription {
            get {
                return this.CardTypeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CardTypeDescriptionField, value) != true)) {
                    this.CardTypeDescriptionField = value;
                    this.RaisePropertyChanged("CardTypeDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardmemberReference {
            get {
                return this.CardmemberReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.CardmemberReferenceField, value) != true)) {
                    this.CardmemberReferenceField = value;
                    this.RaisePropertyChanged("CardmemberReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Cash {
            get {
                return this.CashField;
            }
            set {
                if ((this.CashField.Equals(value) != true)) {
                    this.CashField = value;
                    this.RaisePropertyChanged("Cash");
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
        public string CheckRef {
            get {
                return this.CheckRefField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckRefField, value) != true)) {
                    this.CheckRefField = value;
                    this.RaisePropertyChanged("CheckRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentField, value) != true)) {
                    this.CommentField = value;
                    this.RaisePropertyChanged("Comment");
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
        public System.Nullable<System.DateTime> ContractDate {
            get {
                return this.ContractDateField;
            }
            set {
                if ((this.ContractDateField.Equals(value) != true)) {
                    this.ContractDateField = value;
                    this.RaisePropertyChanged("ContractDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CorrectionInv {
            get {
                return this.CorrectionInvField;
            }
            set {
                if ((this.CorrectionInvField.Equals(value) != true)) {
                    this.CorrectionInvField = value;
                    this.RaisePropertyChanged("CorrectionInv");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditCard {
            get {
                return this.CreditCardField;
            }
            set {
                if ((this.CreditCardField.Equals(value) != true)) {
                    this.CreditCardField = value;
                    this.RaisePropertyChanged("CreditCard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditHold {
            get {
                return this.CreditHoldField;
            }
            set {
                if ((this.CreditHoldField.Equals(value) != true)) {
                    this.CreditHoldField = value;
                    this.RaisePropertyChanged("CreditHold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditMemo {
            get {
                return this.CreditMemoField;
            }
            set {
                if ((this.CreditMemoField.Equals(value) != true)) {
                    this.CreditMemoField = value;
                    this.RaisePropertyChanged("CreditMemo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CreditMemoNum {
            get {
                return this.CreditMemoNumField;
            }
            set {
                if ((this.CreditMemoNumField.Equals(value) != true)) {
                    this.CreditMemoNumField = value;
                    this.RaisePropertyChanged("CreditMemoNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrAmtSelected {
            get {
                return this.CurrAmtSelectedField;
            }
            set {
                if ((this.CurrAmtSelectedField.Equals(value) != true)) {
                    this.CurrAmtSelectedField = value;
                    this.RaisePropertyChanged("CurrAmtSelected");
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
        public string CustFullAddr {
            get {
                return this.CustFullAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.CustFullAddrField, value) != true)) {
                    this.CustFullAddrField = value;
                    this.RaisePropertyChanged("CustFullAddr");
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
        public bool Deferred {
            get {
                return this.DeferredField;
            }
            set {
                if ((this.DeferredField.Equals(value) != true)) {
                    this.DeferredField = value;
                    this.RaisePropertyChanged("Deferred");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisableFieldsForPCashDoc {
            get {
                return this.DisableFieldsForPCashDocField;
            }
            set {
                if ((this.DisableFieldsForPCashDocField.Equals(value) != true)) {
                    this.DisableFieldsForPCashDocField = value;
                    this.RaisePropertyChanged("DisableFieldsForPCashDoc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DiscountDate {
            get {
                return this.DiscountDateField;
            }
            set {
                if ((this.DiscountDateField.Equals(value) != true)) {
                    this.DiscountDateField = value;
                    this.RaisePropertyChanged("DiscountDate");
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
        public decimal DocAllocDepBal {
            get {
                return this.DocAllocDepBalField;
            }
            set {
                if ((this.DocAllocDepBalField.Equals(value) != true)) {
                    this.DocAllocDepBalField = value;
                    this.RaisePropertyChanged("DocAllocDepBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocAllocatedAmt {
            get {
                return this.DocAllocatedAmtField;
            }
            set {
                if ((this.DocAllocatedAmtField.Equals(value) != true)) {
                    this.DocAllocatedAmtField = value;
                    this.RaisePropertyChanged("DocAllocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocAmtToAlloc {
            get {
                return this.DocAmtToAllocField;
            }
            set {
                if ((this.DocAmtToAllocField.Equals(value) != true)) {
                    this.DocAmtToAllocField = value;
                    this.RaisePropertyChanged("DocAmtToAlloc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocAppliedAmt {
            get {
                return this.DocAppliedAmtField;
            }
            set {
                if ((this.DocAppliedAmtField.Equals(value) != true)) {
                    this.DocAppliedAmtField = value;
                    this.RaisePropertyChanged("DocAppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDepApplied {
            get {
                return this.DocDepAppliedField;
            }
            set {
                if ((this.DocDepAppliedField.Equals(value) != true)) {
                    this.DocDepAppliedField = value;
                    this.RaisePropertyChanged("DocDepApplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDiscount {
            get {
                return this.DocDiscountField;
            }
            set {
                if ((this.DocDiscountField.Equals(value) != true)) {
                    this.DocDiscountField = value;
                    this.RaisePropertyChanged("DocDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocReceipt {
            get {
                return this.DocReceiptField;
            }
            set {
                if ((this.DocReceiptField.Equals(value) != true)) {
                    this.DocReceiptField = value;
                    this.RaisePropertyChanged("DocReceipt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocSelfAssessAmt {
            get {
                return this.DocSelfAssessAmtField;
            }
            set {
                if ((this.DocSelfAssessAmtField.Equals(value) != true)) {
                    this.DocSelfAssessAmtField = value;
                    this.RaisePropertyChanged("DocSelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTaxAmt {
            get {
                return this.DocTaxAmtField;
            }
            set {
                if ((this.DocTaxAmtField.Equals(value) != true)) {
                    this.DocTaxAmtField = value;
                    this.RaisePropertyChanged("DocTaxAmt");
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
        public decimal DocTranTaxAmt {
            get {
                return this.DocTranTaxAmtField;
            }
            set {
                if ((this.DocTranTaxAmtField.Equals(value) != true)) {
                    this.DocTranTaxAmtField = value;
                    this.RaisePropertyChanged("DocTranTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocUnAppliedAmt {
            get {
                return this.DocUnAppliedAmtField;
            }
            set {
                if ((this.DocUnAppliedAmtField.Equals(value) != true)) {
                    this.DocUnAppliedAmtField = value;
                    this.RaisePropertyChanged("DocUnAppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocUnallocatedAmt {
            get {
                return this.DocUnallocatedAmtField;
            }
            set {
                if ((this.DocUnallocatedAmtField.Equals(value) != true)) {
                    this.DocUnallocatedAmtField = value;
                    this.RaisePropertyChanged("DocUnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocWithholdAmt {
            get {
                return this.DocWithholdAmtField;
            }
            set {
                if ((this.DocWithholdAmtField.Equals(value) != true)) {
                    this.DocWithholdAmtField = value;
                    this.RaisePropertyChanged("DocWithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DocumentNum {
            get {
                return this.DocumentNumField;
            }
            set {
                if ((this.DocumentNumField.Equals(value) != true)) {
                    this.DocumentNumField = value;
                    this.RaisePropertyChanged("DocumentNum");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableAssignLegNum {
            get {
                return this.EnableAssignLegNumField;
            }
            set {
                if ((this.EnableAssignLegNumField.Equals(value) != true)) {
                    this.EnableAssignLegNumField = value;
                    this.RaisePropertyChanged("EnableAssignLegNum");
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
        public bool EnableTranDocType {
            get {
                return this.EnableTranDocTypeField;
            }
            set {
                if ((this.EnableTranDocTypeField.Equals(value) != true)) {
                    this.EnableTranDocTypeField = value;
                    this.RaisePropertyChanged("EnableTranDocType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableTransactionDate {
            get {
                return this.EnableTransactionDateField;
            }
            set {
                if ((this.EnableTransactionDateField.Equals(value) != true)) {
                    this.EnableTransactionDateField = value;
                    this.RaisePropertyChanged("EnableTransactionDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableVoidLegNum {
            get {
                return this.EnableVoidLegNumField;
            }
            set {
                if ((this.EnableVoidLegNumField.Equals(value) != true)) {
                    this.EnableVoidLegNumField = value;
                    this.RaisePropertyChanged("EnableVoidLegNum");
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
        public bool Excluded {
            get {
                return this.ExcludedField;
            }
            set {
                if ((this.ExcludedField.Equals(value) != true)) {
                    this.ExcludedField = value;
                    this.RaisePropertyChanged("Excluded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpirationMonth {
            get {
                return this.ExpirationMonthField;
            }
            set {
                if ((this.ExpirationMonthField.Equals(value) != true)) {
                    this.ExpirationMonthField = value;
                    this.RaisePropertyChanged("ExpirationMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpirationYear {
            get {
                return this.ExpirationYearField;
            }
            set {
                if ((this.ExpirationYearField.Equals(value) != true)) {
                    this.ExpirationYearField = value;
                    this.RaisePropertyChanged("ExpirationYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalID {
            get {
                return this.ExternalIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExternalIDField, value) != true)) {
                    this.ExternalIDField = value;
                    this.RaisePropertyChanged("ExternalID");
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
        public bool FullyPaid {
            get {
                return this.FullyPaidField;
            }
            set {
                if ((this.FullyPaidField.Equals(value) != true)) {
                    this.FullyPaidField = value;
                    this.RaisePropertyChanged("FullyPaid");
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
        public string GLRefCodeDescription {
            get {
                return this.GLRefCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.GLRefCodeDescriptionField, value) != true)) {
                    this.GLRefCodeDescriptionField = value;
                    this.RaisePropertyChanged("GLRefCodeDescription");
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
        public bool GetDfltTaxIds {
            get {
                return this.GetDfltTaxIdsField;
            }
            set {
                if ((this.GetDfltTaxIdsField.Equals(value) != true)) {
                    this.GetDfltTaxIdsField = value;
                    this.RaisePropertyChanged("GetDfltTaxIds");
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
        public bool HasLegNumCnfg {
            get {
                return this.HasLegNumCnfgField;
            }
            set {
                if ((this.HasLegNumCnfgField.Equals(value) != true)) {
                    this.HasLegNumCnfgField = value;
                    this.RaisePropertyChanged("HasLegNumCnfg");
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
        public string IncomeTaxCode {
            get {
                return this.IncomeTaxCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IncomeTaxCodeField, value) != true)) {
                    this.IncomeTaxCodeField = value;
                    this.RaisePropertyChanged("IncomeTaxCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomeTaxDescription {
            get {
                return this.IncomeTaxDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.IncomeTaxDescriptionField, value) != true)) {
                    this.IncomeTaxDescriptionField = value;
                    this.RaisePropertyChanged("IncomeTaxDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvcLegalNumber {
            get {
                return this.InvcLegalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InvcLegalNumberField, value) != true)) {
                    this.InvcLegalNumberField = value;
                    this.RaisePropertyChanged("InvcLegalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InvoiceDate {
            get {
                return this.InvoiceDateField;
            }
            set {
                if ((this.InvoiceDateField.Equals(value) != true)) {
                    this.InvoiceDateField = value;
                    this.RaisePropertyChanged("InvoiceDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceNum {
            get {
                return this.InvoiceNumField;
            }
            set {
                if ((this.InvoiceNumField.Equals(value) != true)) {
                    this.InvoiceNumField = value;
                    this.RaisePropertyChanged("InvoiceNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumCardMemberName {
            get {
                return this.InvoiceNumCardMemberNameField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceNumCardMemberNameField, value) != true)) {
                    this.InvoiceNumCardMemberNameField = value;
                    this.RaisePropertyChanged("InvoiceNumCardMemberName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumTermsCode {
            get {
                return this.InvoiceNumTermsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceNumTermsCodeField, value) != true)) {
                    this.InvoiceNumTermsCodeField = value;
                    this.RaisePropertyChanged("InvoiceNumTermsCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLcked {
            get {
                return this.IsLckedField;
            }
            set {
                if ((this.IsLckedField.Equals(value) != true)) {
                    this.IsLckedField = value;
                    this.RaisePropertyChanged("IsLcked");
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
        public string LegalNumberDsp {
            get {
                return this.LegalNumberDspField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNumberDspField, value) != true)) {
                    this.LegalNumberDspField = value;
                    this.RaisePropertyChanged("LegalNumberDsp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LockRate {
            get {
                return this.LockRateField;
            }
            set {
                if ((this.LockRateField.Equals(value) != true)) {
                    this.LockRateField = value;
                    this.RaisePropertyChanged("LockRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LockStatus {
            get {
                return this.LockStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.LockStatusField, value) != true)) {
                    this.LockStatusField = value;
                    this.RaisePropertyChanged("LockStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MainSite {
            get {
                return this.MainSiteField;
            }
            set {
                if ((this.MainSiteField.Equals(value) != true)) {
                    this.MainSiteField = value;
                    this.RaisePropertyChanged("MainSite");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MandateReference {
            get {
                return this.MandateReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.MandateReferenceField, value) != true)) {
                    this.MandateReferenceField = value;
                    this.RaisePropertyChanged("MandateReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductAmt {
            get {
                return this.NonDeductAmtField;
            }
            set {
                if ((this.NonDeductAmtField.Equals(value) != true)) {
                    this.NonDeductAmtField = value;
                    this.RaisePropertyChanged("NonDeductAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonDeductCode {
            get {
                return this.NonDeductCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NonDeductCodeField, value) != true)) {
                    this.NonDeductCodeField = value;
                    this.RaisePropertyChanged("NonDeductCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductDocAmt {
            get {
                return this.NonDeductDocAmtField;
            }
            set {
                if ((this.NonDeductDocAmtField.Equals(value) != true)) {
                    this.NonDeductDocAmtField = value;
                    this.RaisePropertyChanged("NonDeductDocAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductRpt1Amt {
            get {
                return this.NonDeductRpt1AmtField;
            }
            set {
                if ((this.NonDeductRpt1AmtField.Equals(value) != true)) {
                    this.NonDeductRpt1AmtField = value;
                    this.RaisePropertyChanged("NonDeductRpt1Amt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductRpt2Amt {
            get {
                return this.NonDeductRpt2AmtField;
            }
            set {
                if ((this.NonDeductRpt2AmtField.Equals(value) != true)) {
                    this.NonDeductRpt2AmtField = value;
                    this.RaisePropertyChanged("NonDeductRpt2Amt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NonDeductRpt3Amt {
            get {
                return this.NonDeductRpt3AmtField;
            }
            set {
                if ((this.NonDeductRpt3AmtField.Equals(value) != true)) {
                    this.NonDeductRpt3AmtField = value;
                    this.RaisePropertyChanged("NonDeductRpt3Amt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Normal {
            get {
                return this.NormalField;
            }
            set {
                if ((this.NormalField.Equals(value) != true)) {
                    this.NormalField = value;
                    this.RaisePropertyChanged("Normal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnAccount {
            get {
                return this.OnAccountField;
            }
            set {
                if ((this.OnAccountField.Equals(value) != true)) {
                    this.OnAccountField = value;
                    this.RaisePropertyChanged("OnAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderNum {
            get {
                return this.OrderNumField;
            }
            set {
                if ((this.OrderNumField.Equals(value) != true)) {
                    this.OrderNumField = value;
                    this.RaisePropertyChanged("OrderNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumCardMemberName {
            get {
                return this.OrderNumCardMemberNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumCardMemberNameField, value) != true)) {
                    this.OrderNumCardMemberNameField = value;
                    this.RaisePropertyChanged("OrderNumCardMemberName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumCurrencyCode {
            get {
                return this.OrderNumCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumCurrencyCodeField, value) != true)) {
                    this.OrderNumCurrencyCodeField = value;
                    this.RaisePropertyChanged("OrderNumCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDetails {
            get {
                return this.OtherDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherDetailsField, value) != true)) {
                    this.OtherDetailsField = value;
                    this.RaisePropertyChanged("OtherDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherReference {
            get {
                return this.OtherReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherReferenceField, value) != true)) {
                    this.OtherReferenceField = value;
                    this.RaisePropertyChanged("OtherReference");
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
        public string PCashDocDirection {
            get {
                return this.PCashDocDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.PCashDocDirectionField, value) != true)) {
                    this.PCashDocDirectionField = value;
                    this.RaisePropertyChanged("PCashDocDirection");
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
        public string Payee {
            get {
                return this.PayeeField;
            }
            set {
                if ((object.ReferenceEquals(this.PayeeField, value) != true)) {
                    this.PayeeField = value;
                    this.RaisePropertyChanged("Payee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayeeName {
            get {
                return this.PayeeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PayeeNameField, value) != true)) {
                    this.PayeeNameField = value;
                    this.RaisePropertyChanged("PayeeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Plant {
            get {
                return this.PlantField;
            }
            set {
                if ((object.ReferenceEquals(this.PlantField, value) != true)) {
                    this.PlantField = value;
                    this.RaisePropertyChanged("Plant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Posted {
            get {
                return this.PostedField;
            }
            set {
                if ((this.PostedField.Equals(value) != true)) {
                    this.PostedField = value;
                    this.RaisePropertyChanged("Posted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessCard {
            get {
                return this.ProcessCardField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessCardField, value) != true)) {
                    this.ProcessCardField = value;
                    this.RaisePropertyChanged("ProcessCard");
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
        public string RateGrpDescription {
            get {
                return this.RateGrpDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.RateGrpDescriptionField, value) != true)) {
                    this.RateGrpDescriptionField = value;
                    this.RaisePropertyChanged("RateGrpDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RcptCurrencyCodeCurrDesc {
            get {
                return this.RcptCurrencyCodeCurrDescField;
            }
            set {
                if ((object.ReferenceEquals(this.RcptCurrencyCodeCurrDescField, value) != true)) {
                    this.RcptCurrencyCodeCurrDescField = value;
                    this.RaisePropertyChanged("RcptCurrencyCodeCurrDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RcptCurrencyCodeCurrName {
            get {
                return this.RcptCurrencyCodeCurrNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RcptCurrencyCodeCurrNameField, value) != true)) {
                    this.RcptCurrencyCodeCurrNameField = value;
                    this.RaisePropertyChanged("RcptCurrencyCodeCurrName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RcptCurrencyCodeCurrSymbol {
            get {
                return this.RcptCurrencyCodeCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.RcptCurrencyCodeCurrSymbolField, value) != true)) {
                    this.RcptCurrencyCodeCurrSymbolField = value;
                    this.RaisePropertyChanged("RcptCurrencyCodeCurrSymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RcptCurrencyCodeCurrencyID {
            get {
                return this.RcptCurrencyCodeCurrencyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.RcptCurrencyCodeCurrencyIDField, value) != true)) {
                    this.RcptCurrencyCodeCurrencyIDField = value;
                    this.RaisePropertyChanged("RcptCurrencyCodeCurrencyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RcptCurrencyCodeDocumentDesc {
            get {
                return this.RcptCurrencyCodeDocumentDescField;
            }
            set {
                if ((object.ReferenceEquals(this.RcptCurrencyCodeDocumentDescField, value) != true)) {
                    this.RcptCurrencyCodeDocumentDescField = value;
                    this.RaisePropertyChanged("RcptCurrencyCodeDocumentDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadyToCalc {
            get {
                return this.ReadyToCalcField;
            }
            set {
                if ((this.ReadyToCalcField.Equals(value) != true)) {
                    this.ReadyToCalcField = value;
                    this.RaisePropertyChanged("ReadyToCalc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecalcBeforePost {
            get {
                return this.RecalcBeforePostField;
            }
            set {
                if ((this.RecalcBeforePostField.Equals(value) != true)) {
                    this.RecalcBeforePostField = value;
                    this.RaisePropertyChanged("RecalcBeforePost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReceiptAmt {
            get {
                return this.ReceiptAmtField;
            }
            set {
                if ((this.ReceiptAmtField.Equals(value) != true)) {
                    this.ReceiptAmtField = value;
                    this.RaisePropertyChanged("ReceiptAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptCurrencyCode {
            get {
                return this.ReceiptCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptCurrencyCodeField, value) != true)) {
                    this.ReceiptCurrencyCodeField = value;
                    this.RaisePropertyChanged("ReceiptCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencePNRef {
            get {
                return this.ReferencePNRefField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencePNRefField, value) != true)) {
                    this.ReferencePNRefField = value;
                    this.RaisePropertyChanged("ReferencePNRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetInvoiceNum {
            get {
                return this.RetInvoiceNumField;
            }
            set {
                if ((object.ReferenceEquals(this.RetInvoiceNumField, value) != true)) {
                    this.RetInvoiceNumField = value;
                    this.RaisePropertyChanged("RetInvoiceNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ReverseDate {
            get {
                return this.ReverseDateField;
            }
            set {
                if ((this.ReverseDateField.Equals(value) != true)) {
                    this.ReverseDateField = value;
                    this.RaisePropertyChanged("ReverseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReverseRef {
            get {
                return this.ReverseRefField;
            }
            set {
                if ((this.ReverseRefField.Equals(value) != true)) {
                    this.ReverseRefField = value;
                    this.RaisePropertyChanged("ReverseRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1AllocDepBal {
            get {
                return this.Rpt1AllocDepBalField;
            }
            set {
                if ((this.Rpt1AllocDepBalField.Equals(value) != true)) {
                    this.Rpt1AllocDepBalField = value;
                    this.RaisePropertyChanged("Rpt1AllocDepBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1AllocatedAmt {
            get {
                return this.Rpt1AllocatedAmtField;
            }
            set {
                if ((this.Rpt1AllocatedAmtField.Equals(value) != true)) {
                    this.Rpt1AllocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt1AllocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1AppliedAmt {
            get {
                return this.Rpt1AppliedAmtField;
            }
            set {
                if ((this.Rpt1AppliedAmtField.Equals(value) != true)) {
                    this.Rpt1AppliedAmtField = value;
                    this.RaisePropertyChanged("Rpt1AppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1CCAmount {
            get {
                return this.Rpt1CCAmountField;
            }
            set {
                if ((this.Rpt1CCAmountField.Equals(value) != true)) {
                    this.Rpt1CCAmountField = value;
                    this.RaisePropertyChanged("Rpt1CCAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1CCFreight {
            get {
                return this.Rpt1CCFreightField;
            }
            set {
                if ((this.Rpt1CCFreightField.Equals(value) != true)) {
                    this.Rpt1CCFreightField = value;
                    this.RaisePropertyChanged("Rpt1CCFreight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1CCTax {
            get {
                return this.Rpt1CCTaxField;
            }
            set {
                if ((this.Rpt1CCTaxField.Equals(value) != true)) {
                    this.Rpt1CCTaxField = value;
                    this.RaisePropertyChanged("Rpt1CCTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1CCTotal {
            get {
                return this.Rpt1CCTotalField;
            }
            set {
                if ((this.Rpt1CCTotalField.Equals(value) != true)) {
                    this.Rpt1CCTotalField = value;
                    this.RaisePropertyChanged("Rpt1CCTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1SelfAssessAmt {
            get {
                return this.Rpt1SelfAssessAmtField;
            }
            set {
                if ((this.Rpt1SelfAssessAmtField.Equals(value) != true)) {
                    this.Rpt1SelfAssessAmtField = value;
                    this.RaisePropertyChanged("Rpt1SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1TaxAmt {
            get {
                return this.Rpt1TaxAmtField;
            }
            set {
                if ((this.Rpt1TaxAmtField.Equals(value) != true)) {
                    this.Rpt1TaxAmtField = value;
                    this.RaisePropertyChanged("Rpt1TaxAmt");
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
        public decimal Rpt1TranTaxAmt {
            get {
                return this.Rpt1TranTaxAmtField;
            }
            set {
                if ((this.Rpt1TranTaxAmtField.Equals(value) != true)) {
                    this.Rpt1TranTaxAmtField = value;
                    this.RaisePropertyChanged("Rpt1TranTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1UnAppliedAmt {
            get {
                return this.Rpt1UnAppliedAmtField;
            }
            set {
                if ((this.Rpt1UnAppliedAmtField.Equals(value) != true)) {
                    this.Rpt1UnAppliedAmtField = value;
                    this.RaisePropertyChanged("Rpt1UnAppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1UnallocatedAmt {
            get {
                return this.Rpt1UnallocatedAmtField;
            }
            set {
                if ((this.Rpt1UnallocatedAmtField.Equals(value) != true)) {
                    this.Rpt1UnallocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt1UnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1WithholdAmt {
            get {
                return this.Rpt1WithholdAmtField;
            }
            set {
                if ((this.Rpt1WithholdAmtField.Equals(value) != true)) {
                    this.Rpt1WithholdAmtField = value;
                    this.RaisePropertyChanged("Rpt1WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2AllocDepBal {
            get {
                return this.Rpt2AllocDepBalField;
            }
            set {
                if ((this.Rpt2AllocDepBalField.Equals(value) != true)) {
                    this.Rpt2AllocDepBalField = value;
                    this.RaisePropertyChanged("Rpt2AllocDepBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2AllocatedAmt {
            get {
                return this.Rpt2AllocatedAmtField;
            }
            set {
                if ((this.Rpt2AllocatedAmtField.Equals(value) != true)) {
                    this.Rpt2AllocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt2AllocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2AppliedAmt {
            get {
                return this.Rpt2AppliedAmtField;
            }
            set {
                if ((this.Rpt2AppliedAmtField.Equals(value) != true)) {
                    this.Rpt2AppliedAmtField = value;
                    this.RaisePropertyChanged("Rpt2AppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2CCAmount {
            get {
                return this.Rpt2CCAmountField;
            }
            set {
                if ((this.Rpt2CCAmountField.Equals(value) != true)) {
                    this.Rpt2CCAmountField = value;
                    this.RaisePropertyChanged("Rpt2CCAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2CCFreight {
            get {
                return this.Rpt2CCFreightField;
            }
            set {
                if ((this.Rpt2CCFreightField.Equals(value) != true)) {
                    this.Rpt2CCFreightField = value;
                    this.RaisePropertyChanged("Rpt2CCFreight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2CCTax {
            get {
                return this.Rpt2CCTaxField;
            }
            set {
                if ((this.Rpt2CCTaxField.Equals(value) != true)) {
                    this.Rpt2CCTaxField = value;
                    this.RaisePropertyChanged("Rpt2CCTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2CCTotal {
            get {
                return this.Rpt2CCTotalField;
            }
            set {
                if ((this.Rpt2CCTotalField.Equals(value) != true)) {
                    this.Rpt2CCTotalField = value;
                    this.RaisePropertyChanged("Rpt2CCTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2SelfAssessAmt {
            get {
                return this.Rpt2SelfAssessAmtField;
            }
            set {
                if ((this.Rpt2SelfAssessAmtField.Equals(value) != true)) {
                    this.Rpt2SelfAssessAmtField = value;
                    this.RaisePropertyChanged("Rpt2SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2TaxAmt {
            get {
                return this.Rpt2TaxAmtField;
            }
            set {
                if ((this.Rpt2TaxAmtField.Equals(value) != true)) {
                    this.Rpt2TaxAmtField = value;
                    this.RaisePropertyChanged("Rpt2TaxAmt");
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
        public decimal Rpt2TranTaxAmt {
            get {
                return this.Rpt2TranTaxAmtField;
            }
            set {
                if ((this.Rpt2TranTaxAmtField.Equals(value) != true)) {
                    this.Rpt2TranTaxAmtField = value;
                    this.RaisePropertyChanged("Rpt2TranTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2UnAppliedAmt {
            get {
                return this.Rpt2UnAppliedAmtField;
            }
            set {
                if ((this.Rpt2UnAppliedAmtField.Equals(value) != true)) {
                    this.Rpt2UnAppliedAmtField = value;
                    this.RaisePropertyChanged("Rpt2UnAppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2UnallocatedAmt {
            get {
                return this.Rpt2UnallocatedAmtField;
            }
            set {
                if ((this.Rpt2UnallocatedAmtField.Equals(value) != true)) {
                    this.Rpt2UnallocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt2UnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2WithholdAmt {
            get {
                return this.Rpt2WithholdAmtField;
            }
            set {
                if ((this.Rpt2WithholdAmtField.Equals(value) != true)) {
                    this.Rpt2WithholdAmtField = value;
                    this.RaisePropertyChanged("Rpt2WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3AllocDepBal {
            get {
                return this.Rpt3AllocDepBalField;
            }
            set {
                if ((this.Rpt3AllocDepBalField.Equals(value) != true)) {
                    this.Rpt3AllocDepBalField = value;
                    this.RaisePropertyChanged("Rpt3AllocDepBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3AllocatedAmt {
            get {
                return this.Rpt3AllocatedAmtField;
            }
            set {
                if ((this.Rpt3AllocatedAmtField.Equals(value) != true)) {
                    this.Rpt3AllocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt3AllocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3AppliedAmt {
            get {
                return this.Rpt3AppliedAmtField;
            }
            set {
                if ((this.Rpt3AppliedAmtField.Equals(value) != true)) {
                    this.Rpt3AppliedAmtField = value;
                    this.RaisePropertyChanged("Rpt3AppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3CCAmount {
            get {
                return this.Rpt3CCAmountField;
            }
            set {
                if ((this.Rpt3CCAmountField.Equals(value) != true)) {
                    this.Rpt3CCAmountField = value;
                    this.RaisePropertyChanged("Rpt3CCAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3CCFreight {
            get {
                return this.Rpt3CCFreightField;
            }
            set {
                if ((this.Rpt3CCFreightField.Equals(value) != true)) {
                    this.Rpt3CCFreightField = value;
                    this.RaisePropertyChanged("Rpt3CCFreight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3CCTax {
            get {
                return this.Rpt3CCTaxField;
            }
            set {
                if ((this.Rpt3CCTaxField.Equals(value) != true)) {
                    this.Rpt3CCTaxField = value;
                    this.RaisePropertyChanged("Rpt3CCTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3CCTotal {
            get {
                return this.Rpt3CCTotalField;
            }
            set {
                if ((this.Rpt3CCTotalField.Equals(value) != true)) {
                    this.Rpt3CCTotalField = value;
                    this.RaisePropertyChanged("Rpt3CCTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3SelfAssessAmt {
            get {
                return this.Rpt3SelfAssessAmtField;
            }
            set {
                if ((this.Rpt3SelfAssessAmtField.Equals(value) != true)) {
                    this.Rpt3SelfAssessAmtField = value;
                    this.RaisePropertyChanged("Rpt3SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3TaxAmt {
            get {
                return this.Rpt3TaxAmtField;
            }
            set {
                if ((this.Rpt3TaxAmtField.Equals(value) != true)) {
                    this.Rpt3TaxAmtField = value;
                    this.RaisePropertyChanged("Rpt3TaxAmt");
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
        public decimal Rpt3TranTaxAmt {
            get {
                return this.Rpt3TranTaxAmtField;
            }
            set {
                if ((this.Rpt3TranTaxAmtField.Equals(value) != true)) {
                    this.Rpt3TranTaxAmtField = value;
                    this.RaisePropertyChanged("Rpt3TranTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3UnAppliedAmt {
            get {
                return this.Rpt3UnAppliedAmtField;
            }
            set {
                if ((this.Rpt3UnAppliedAmtField.Equals(value) != true)) {
                    this.Rpt3UnAppliedAmtField = value;
                    this.RaisePropertyChanged("Rpt3UnAppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3UnallocatedAmt {
            get {
                return this.Rpt3UnallocatedAmtField;
            }
            set {
                if ((this.Rpt3UnallocatedAmtField.Equals(value) != true)) {
                    this.Rpt3UnallocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt3UnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3WithholdAmt {
            get {
                return this.Rpt3WithholdAmtField;
            }
            set {
                if ((this.Rpt3WithholdAmtField.Equals(value) != true)) {
                    this.Rpt3WithholdAmtField = value;
                    this.RaisePropertyChanged("Rpt3WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RvnJrnUID {
            get {
                return this.RvnJrnUIDField;
            }
            set {
                if ((this.RvnJrnUIDField.Equals(value) != true)) {
                    this.RvnJrnUIDField = value;
                    this.RaisePropertyChanged("RvnJrnUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SEPADDExportDate {
            get {
                return this.SEPADDExportDateField;
            }
            set {
                if ((this.SEPADDExportDateField.Equals(value) != true)) {
                    this.SEPADDExportDateField = value;
                    this.RaisePropertyChanged("SEPADDExportDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SalesOrderValue {
            get {
                return this.SalesOrderValueField;
            }
            set {
                if ((this.SalesOrderValueField.Equals(value) != true)) {
                    this.SalesOrderValueField = value;
                    this.RaisePropertyChanged("SalesOrderValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SelfAssessAmt {
            get {
                return this.SelfAssessAmtField;
            }
            set {
                if ((this.SelfAssessAmtField.Equals(value) != true)) {
                    this.SelfAssessAmtField = value;
                    this.RaisePropertyChanged("SelfAssessAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SettlementExchangeRate {
            get {
                return this.SettlementExchangeRateField;
            }
            set {
                if ((this.SettlementExchangeRateField.Equals(value) != true)) {
                    this.SettlementExchangeRateField = value;
                    this.RaisePropertyChanged("SettlementExchangeRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SettlementExchangeRate10D {
            get {
                return this.SettlementExchangeRate10DField;
            }
            set {
                if ((this.SettlementExchangeRate10DField.Equals(value) != true)) {
                    this.SettlementExchangeRate10DField = value;
                    this.RaisePropertyChanged("SettlementExchangeRate10D");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SettlementXRateLabel {
            get {
                return this.SettlementXRateLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.SettlementXRateLabelField, value) != true)) {
                    this.SettlementXRateLabelField = value;
                    this.RaisePropertyChanged("SettlementXRateLabel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteCode {
            get {
                return this.SiteCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteCodeField, value) != true)) {
                    this.SiteCodeField = value;
                    this.RaisePropertyChanged("SiteCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SoldToCustomerName {
            get {
                return this.SoldToCustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SoldToCustomerNameField, value) != true)) {
                    this.SoldToCustomerNameField = value;
                    this.RaisePropertyChanged("SoldToCustomerName");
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
        public string SystemTranType {
            get {
                return this.SystemTranTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemTranTypeField, value) != true)) {
                    this.SystemTranTypeField = value;
                    this.RaisePropertyChanged("SystemTranType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TaxAmt {
            get {
                return this.TaxAmtField;
            }
            set {
                if ((this.TaxAmtField.Equals(value) != true)) {
                    this.TaxAmtField = value;
                    this.RaisePropertyChanged("TaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegionCode {
            get {
                return this.TaxRegionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRegionCodeField, value) != true)) {
                    this.TaxRegionCodeField = value;
                    this.RaisePropertyChanged("TaxRegionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegionCodeDescription {
            get {
                return this.TaxRegionCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRegionCodeDescriptionField, value) != true)) {
                    this.TaxRegionCodeDescriptionField = value;
                    this.RaisePropertyChanged("TaxRegionCodeDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRemarks {
            get {
                return this.TaxRemarksField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRemarksField, value) != true)) {
                    this.TaxRemarksField = value;
                    this.RaisePropertyChanged("TaxRemarks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TaxWhld {
            get {
                return this.TaxWhldField;
            }
            set {
                if ((this.TaxWhldField.Equals(value) != true)) {
                    this.TaxWhldField = value;
                    this.RaisePropertyChanged("TaxWhld");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TaxWhldCalc {
            get {
                return this.TaxWhldCalcField;
            }
            set {
                if ((this.TaxWhldCalcField.Equals(value) != true)) {
                    this.TaxWhldCalcField = value;
                    this.RaisePropertyChanged("TaxWhldCalc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalRoundDiff {
            get {
                return this.TotalRoundDiffField;
            }
            set {
                if ((this.TotalRoundDiffField.Equals(value) != true)) {
                    this.TotalRoundDiffField = value;
                    this.RaisePropertyChanged("TotalRoundDiff");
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
        public decimal TranTaxAmt {
            get {
                return this.TranTaxAmtField;
            }
            set {
                if ((this.TranTaxAmtField.Equals(value) != true)) {
                    this.TranTaxAmtField = value;
                    this.RaisePropertyChanged("TranTaxAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranType {
            get {
                return this.TranTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TranTypeField, value) != true)) {
                    this.TranTypeField = value;
                    this.RaisePropertyChanged("TranType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranTypeDesc {
            get {
                return this.TranTypeDescField;
            }
            set {
                if ((object.ReferenceEquals(this.TranTypeDescField, value) != true)) {
                    this.TranTypeDescField = value;
                    this.RaisePropertyChanged("TranTypeDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnAppliedAmt {
            get {
                return this.UnAppliedAmtField;
            }
            set {
                if ((this.UnAppliedAmtField.Equals(value) != true)) {
                    this.UnAppliedAmtField = value;
                    this.RaisePropertyChanged("UnAppliedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnallocatedAmt {
            get {
                return this.UnallocatedAmtField;
            }
            set {
                if ((this.UnallocatedAmtField.Equals(value) != true)) {
                    this.UnallocatedAmtField = value;
                    this.RaisePropertyChanged("UnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnappliedAmountApplied {
            get {
                return this.UnappliedAmountAppliedField;
            }
            set {
                if ((this.UnappliedAmountAppliedField.Equals(value) != true)) {
                    this.UnappliedAmountAppliedField = value;
                    this.RaisePropertyChanged("UnappliedAmountApplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WithholdAmt {
            get {
                return this.WithholdAmtField;
            }
            set {
                if ((this.WithholdAmtField.Equals(value) != true)) {
                    this.WithholdAmtField = value;
                    this.RaisePropertyChanged("WithholdAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRateLabel {
            get {
                return this.XRateLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.XRateLabelField, value) != true)) {
                    this.XRateLabelField = value;
                    this.RaisePropertyChanged("XRateLabel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool calcRate {
            get {
                return this.calcRateField;
            }
            set {
                if ((this.calcRateField.Equals(value) != true)) {
                    this.calcRateField = value;
                    this.RaisePropertyChanged("calcRate");
                }
            }
        }
    }
}
