namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ARInvSelRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class ARInvSelRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ARLOCIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AllocAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ApplyAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ApplyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoPrintReadyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BankNetPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BillConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BillToInvoiceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BillingDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BlockedFinChrgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlockedFinChrgReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BlockedRemLettersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlockedRemLettersReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BranchIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCStreetAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CCZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CHISRCodeLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CMTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardmemberReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CashGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ClosedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConsolidatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ContractDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContractRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CopyLatestInvoiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CorrectionInvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditMemoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CurrRateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustAgentNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustAgentTaxRegNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CycleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CycleInactiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNCommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DNCustNbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DebitNoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeferredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeferredRevenueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DepGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DepUnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DepositAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DepositCreditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DiscountAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDepAppliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDepUnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDepositAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDepositCreditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocGrossPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocInvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocInvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocMaxValueAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocNetPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocPayAmountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocPayDiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocRecurBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocRoundingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocUnpostedBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocWithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DocumentPrintedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DueDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DueDateHighLightedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EDIReadyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryPersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ExchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpirationMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpirationYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExportReportNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FOBField;
        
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
        private System.Nullable<System.DateTime> GUIDateOfExportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GUIDeductCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GUIExportBillNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GUIExportBillTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GUIExportMarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GUIExportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GUIFormatCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GUITaxTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GrossPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeadNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HoldInvoiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InstanceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal InvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal InvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InvoiceDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InvoiceHeldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InvoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceNumListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InvoiceRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddedToGTIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRecurringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JournalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int JournalNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastChrgCalcDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LineTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LockRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LockTaxRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MainSiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MaxValueAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenInvoiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrigDueDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OurBankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OvrDefTaxDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PBProjectIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PMUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PONumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayAmountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayDatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PayDiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PayDiscDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayDiscDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PayDiscPartPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayDiscPerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RMANumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RateGrpCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReadyToBillField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReadyToCalcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RealEstateNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecalcBeforePostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RecurBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecurSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecurringStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RefCancelledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RefCancelledByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepComm1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepComm2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepComm3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepComm4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepComm5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepRate1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepRate2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepRate3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepRate4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepRate5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepSales1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepSales2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepSales3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepSales4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RepSales5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RepSplit1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RepSplit2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RepSplit3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RepSplit4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RepSplit5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ReversalDocAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RoundingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DepGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DepUnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DepositAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DepositCreditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1GrossPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1InvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1InvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1MaxValueAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Rpt1PayAmountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1PayDiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1RecurBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1RoundingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1UnpostedBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DepGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DepUnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DepositAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DepositCreditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2GrossPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2InvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2InvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2MaxValueAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Rpt2PayAmountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2PayDiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2RecurBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2RoundingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2UnpostedBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DepGainLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DepUnallocatedAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DepositAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DepositCreditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3GrossPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3InvoiceAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3InvoiceBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3MaxValueAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Rpt3PayAmountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3PayDiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3RecurBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3RoundingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3UnpostedBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEBankRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesRepListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SelectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ShipDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SoldToCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SoldToInvoiceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartUpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SummarizationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool THIsImmatAdjustmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TaxPointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TaxRateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRateGrpCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TermsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotFinChrgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranDocTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnappliedCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UnpostedBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseAltBillToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WithholdAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> XRefContractDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XRefContractNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XRefInvoiceNumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ARLOCID {
            get {
                return this.ARLOCIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ARLOCIDField, value) != true)) {
                    this.ARLOCIDField = value;
                    this.RaisePropertyChanged("ARLOCID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AllocAmount {
            get {
                return this.AllocAmountField;
            }
            set {
                if ((this.AllocAmountField.Equals(value) != true)) {
                    this.AllocAmountField = value;
                    this.RaisePropertyChanged("AllocAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ApplyAmt {
            get {
                return this.ApplyAmtField;
            }
            set {
                if ((this.ApplyAmtField.Equals(value) != true)) {
                    this.ApplyAmtField = value;
                    this.RaisePropertyChanged("ApplyAmt");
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
        public bool AutoPrintReady {
            get {
                return this.AutoPrintReadyField;
            }
            set {
                if ((this.AutoPrintReadyField.Equals(value) != true)) {
                    this.AutoPrintReadyField = value;
                    this.RaisePropertyChanged("AutoPrintReady");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BankNetPay {
            get {
                return this.BankNetPayField;
            }
            set {
                if ((this.BankNetPayField.Equals(value) != true)) {
                    this.BankNetPayField = value;
                    this.RaisePropertyChanged("BankNetPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BillConNum {
            get {
                return this.BillConNumField;
            }
            set {
                if ((this.BillConNumField.Equals(value) != true)) {
                    this.BillConNumField = value;
                    this.RaisePropertyChanged("BillConNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BillToInvoiceAddress {
            get {
                return this.BillToInvoiceAddressField;
            }
            set {
                if ((this.BillToInvoiceAddressField.Equals(value) != true)) {
                    this.BillToInvoiceAddressField = value;
                    this.RaisePropertyChanged("BillToInvoiceAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BillingDate {
            get {
                return this.BillingDateField;
            }
            set {
                if ((this.BillingDateField.Equals(value) != true)) {
                    this.BillingDateField = value;
                    this.RaisePropertyChanged("BillingDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingNumber {
            get {
                return this.BillingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingNumberField, value) != true)) {
                    this.BillingNumberField = value;
                    this.RaisePropertyChanged("BillingNumber");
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
        public bool BlockedFinChrg {
            get {
                return this.BlockedFinChrgField;
            }
            set {
                if ((this.BlockedFinChrgField.Equals(value) != true)) {
                    this.BlockedFinChrgField = value;
                    this.RaisePropertyChanged("BlockedFinChrg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BlockedFinChrgReason {
            get {
                return this.BlockedFinChrgReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.BlockedFinChrgReasonField, value) != true)) {
                    this.BlockedFinChrgReasonField = value;
                    this.RaisePropertyChanged("BlockedFinChrgReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BlockedRemLetters {
            get {
                return this.BlockedRemLettersField;
            }
            set {
                if ((this.BlockedRemLettersField.Equals(value) != true)) {
                    this.BlockedRemLettersField = value;
                    this.RaisePropertyChanged("BlockedRemLetters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BlockedRemLettersReason {
            get {
                return this.BlockedRemLettersReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.BlockedRemLettersReasonField, value) != true)) {
                    this.BlockedRemLettersReasonField = value;
                    this.RaisePropertyChanged("BlockedRemLettersReason");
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
        public string CHISRCodeLine {
            get {
                return this.CHISRCodeLineField;
            }
            set {
                if ((object.ReferenceEquals(this.CHISRCodeLineField, value) != true)) {
                    this.CHISRCodeLineField = value;
                    this.RaisePropertyChanged("CHISRCodeLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMReason {
            get {
                return this.CMReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.CMReasonField, value) != true)) {
                    this.CMReasonField = value;
                    this.RaisePropertyChanged("CMReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CMType {
            get {
                return this.CMTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CMTypeField, value) != true)) {
                    this.CMTypeField = value;
                    this.RaisePropertyChanged("CMType");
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
        public string CashGroupID {
            get {
                return this.CashGroupIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CashGroupIDField, value) != true)) {
                    this.CashGroupIDField = value;
                    this.RaisePropertyChanged("CashGroupID");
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
        public System.Nullable<System.DateTime> ClosedDate {
            get {
                return this.ClosedDateField;
            }
            set {
                if ((this.ClosedDateField.Equals(value) != true)) {
                    this.ClosedDateField = value;
                    this.RaisePropertyChanged("ClosedDate");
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
        public bool Consolidated {
            get {
                return this.ConsolidatedField;
            }
            set {
                if ((this.ConsolidatedField.Equals(value) != true)) {
                    this.ConsolidatedField = value;
                    this.RaisePropertyChanged("Consolidated");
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
        public string ContractRef {
            get {
                return this.ContractRefField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractRefField, value) != true)) {
                    this.ContractRefField = value;
                    this.RaisePropertyChanged("ContractRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CopyLatestInvoice {
            get {
                return this.CopyLatestInvoiceField;
            }
            set {
                if ((this.CopyLatestInvoiceField.Equals(value) != true)) {
                    this.CopyLatestInvoiceField = value;
                    this.RaisePropertyChanged("CopyLatestInvoice");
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
        public System.Nullable<System.DateTime> CurrRateDate {
            get {
                return this.CurrRateDateField;
            }
            set {
                if ((this.CurrRateDateField.Equals(value) != true)) {
                    this.CurrRateDateField = value;
                    this.RaisePropertyChanged("CurrRateDate");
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
        public string CustAgentName {
            get {
                return this.CustAgentNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustAgentNameField, value) != true)) {
                    this.CustAgentNameField = value;
                    this.RaisePropertyChanged("CustAgentName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustAgentTaxRegNo {
            get {
                return this.CustAgentTaxRegNoField;
            }
            set {
                if ((object.ReferenceEquals(this.CustAgentTaxRegNoField, value) != true)) {
                    this.CustAgentTaxRegNoField = value;
                    this.RaisePropertyChanged("CustAgentTaxRegNo");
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
        public string CycleCode {
            get {
                return this.CycleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CycleCodeField, value) != true)) {
                    this.CycleCodeField = value;
                    this.RaisePropertyChanged("CycleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CycleInactive {
            get {
                return this.CycleInactiveField;
            }
            set {
                if ((this.CycleInactiveField.Equals(value) != true)) {
                    this.CycleInactiveField = value;
                    this.RaisePropertyChanged("CycleInactive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNComments {
            get {
                return this.DNCommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.DNCommentsField, value) != true)) {
                    this.DNCommentsField = value;
                    this.RaisePropertyChanged("DNComments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DNCustNbr {
            get {
                return this.DNCustNbrField;
            }
            set {
                if ((object.ReferenceEquals(this.DNCustNbrField, value) != true)) {
                    this.DNCustNbrField = value;
                    this.RaisePropertyChanged("DNCustNbr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DebitNote {
            get {
                return this.DebitNoteField;
            }
            set {
                if ((this.DebitNoteField.Equals(value) != true)) {
                    this.DebitNoteField = value;
                    this.RaisePropertyChanged("DebitNote");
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
        public bool DeferredRevenue {
            get {
                return this.DeferredRevenueField;
            }
            set {
                if ((this.DeferredRevenueField.Equals(value) != true)) {
                    this.DeferredRevenueField = value;
                    this.RaisePropertyChanged("DeferredRevenue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DepGainLoss {
            get {
                return this.DepGainLossField;
            }
            set {
                if ((this.DepGainLossField.Equals(value) != true)) {
                    this.DepGainLossField = value;
                    this.RaisePropertyChanged("DepGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DepUnallocatedAmt {
            get {
                return this.DepUnallocatedAmtField;
            }
            set {
                if ((this.DepUnallocatedAmtField.Equals(value) != true)) {
                    this.DepUnallocatedAmtField = value;
                    this.RaisePropertyChanged("DepUnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DepositAmt {
            get {
                return this.DepositAmtField;
            }
            set {
                if ((this.DepositAmtField.Equals(value) != true)) {
                    this.DepositAmtField = value;
                    this.RaisePropertyChanged("DepositAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DepositCredit {
            get {
                return this.DepositCreditField;
            }
            set {
                if ((this.DepositCreditField.Equals(value) != true)) {
                    this.DepositCreditField = value;
                    this.RaisePropertyChanged("DepositCredit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DiscAmt {
            get {
                return this.DiscAmtField;
            }
            set {
                if ((this.DiscAmtField.Equals(value) != true)) {
                    this.DiscAmtField = value;
                    this.RaisePropertyChanged("DiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Discount {
            get {
                return this.DiscountField;
            }
            set {
                if ((this.DiscountField.Equals(value) != true)) {
                    this.DiscountField = value;
                    this.RaisePropertyChanged("Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiscountAvailable {
            get {
                return this.DiscountAvailableField;
            }
            set {
                if ((this.DiscountAvailableField.Equals(value) != true)) {
                    this.DiscountAvailableField = value;
                    this.RaisePropertyChanged("DiscountAvailable");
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
        public decimal DocDepUnallocatedAmt {
            get {
                return this.DocDepUnallocatedAmtField;
            }
            set {
                if ((this.DocDepUnallocatedAmtField.Equals(value) != true)) {
                    this.DocDepUnallocatedAmtField = value;
                    this.RaisePropertyChanged("DocDepUnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDepositAmt {
            get {
                return this.DocDepositAmtField;
            }
            set {
                if ((this.DocDepositAmtField.Equals(value) != true)) {
                    this.DocDepositAmtField = value;
                    this.RaisePropertyChanged("DocDepositAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDepositCredit {
            get {
                return this.DocDepositCreditField;
            }
            set {
                if ((this.DocDepositCreditField.Equals(value) != true)) {
                    this.DocDepositCreditField = value;
                    this.RaisePropertyChanged("DocDepositCredit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDiscAmt {
            get {
                return this.DocDiscAmtField;
            }
            set {
                if ((this.DocDiscAmtField.Equals(value) != true)) {
                    this.DocDiscAmtField = value;
                    this.RaisePropertyChanged("DocDiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocGrossPay {
            get {
                return this.DocGrossPayField;
            }
            set {
                if ((this.DocGrossPayField.Equals(value) != true)) {
                    this.DocGrossPayField = value;
                    this.RaisePropertyChanged("DocGrossPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInvoiceAmt {
            get {
                return this.DocInvoiceAmtField;
            }
            set {
                if ((this.DocInvoiceAmtField.Equals(value) != true)) {
                    this.DocInvoiceAmtField = value;
                    this.RaisePropertyChanged("DocInvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInvoiceBal {
            get {
                return this.DocInvoiceBalField;
            }
            set {
                if ((this.DocInvoiceBalField.Equals(value) != true)) {
                    this.DocInvoiceBalField = value;
                    this.RaisePropertyChanged("DocInvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocMaxValueAmt {
            get {
                return this.DocMaxValueAmtField;
            }
            set {
                if ((this.DocMaxValueAmtField.Equals(value) != true)) {
                    this.DocMaxValueAmtField = value;
                    this.RaisePropertyChanged("DocMaxValueAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocNetPay {
            get {
                return this.DocNetPayField;
            }
            set {
                if ((this.DocNetPayField.Equals(value) != true)) {
                    this.DocNetPayField = value;
                    this.RaisePropertyChanged("DocNetPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocPayAmounts {
            get {
                return this.DocPayAmountsField;
            }
            set {
                if ((object.ReferenceEquals(this.DocPayAmountsField, value) != true)) {
                    this.DocPayAmountsField = value;
                    this.RaisePropertyChanged("DocPayAmounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocPayDiscAmt {
            get {
                return this.DocPayDiscAmtField;
            }
            set {
                if ((this.DocPayDiscAmtField.Equals(value) != true)) {
                    this.DocPayDiscAmtField = value;
                    this.RaisePropertyChanged("DocPayDiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocRecurBalance {
            get {
                return this.DocRecurBalanceField;
            }
            set {
                if ((this.DocRecurBalanceField.Equals(value) != true)) {
                    this.DocRecurBalanceField = value;
                    this.RaisePropertyChanged("DocRecurBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocRounding {
            get {
                return this.DocRoundingField;
            }
            set {
                if ((this.DocRoundingField.Equals(value) != true)) {
                    this.DocRoundingField = value;
                    this.RaisePropertyChanged("DocRounding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocUnpostedBal {
            get {
                return this.DocUnpostedBalField;
            }
            set {
                if ((this.DocUnpostedBalField.Equals(value) != true)) {
                    this.DocUnpostedBalField = value;
                    this.RaisePropertyChanged("DocUnpostedBal");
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
        public bool DocumentPrinted {
            get {
                return this.DocumentPrintedField;
            }
            set {
                if ((this.DocumentPrintedField.Equals(value) != true)) {
                    this.DocumentPrintedField = value;
                    this.RaisePropertyChanged("DocumentPrinted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DueDate {
            get {
                return this.DueDateField;
            }
            set {
                if ((this.DueDateField.Equals(value) != true)) {
                    this.DueDateField = value;
                    this.RaisePropertyChanged("DueDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DueDateHighLighted {
            get {
                return this.DueDateHighLightedField;
            }
            set {
                if ((this.DueDateHighLightedField.Equals(value) != true)) {
                    this.DueDateHighLightedField = value;
                    this.RaisePropertyChanged("DueDateHighLighted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Duration {
            get {
                return this.DurationField;
            }
            set {
                if ((this.DurationField.Equals(value) != true)) {
                    this.DurationField = value;
                    this.RaisePropertyChanged("Duration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EDIReady {
            get {
                return this.EDIReadyField;
            }
            set {
                if ((this.EDIReadyField.Equals(value) != true)) {
                    this.EDIReadyField = value;
                    this.RaisePropertyChanged("EDIReady");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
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
        public string ExportReportNo {
            get {
                return this.ExportReportNoField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportReportNoField, value) != true)) {
                    this.ExportReportNoField = value;
                    this.RaisePropertyChanged("ExportReportNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExportType {
            get {
                return this.ExportTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportTypeField, value) != true)) {
                    this.ExportTypeField = value;
                    this.RaisePropertyChanged("ExportType");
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
        public string FOB {
            get {
                return this.FOBField;
            }
            set {
                if ((object.ReferenceEquals(this.FOBField, value) != true)) {
                    this.FOBField = value;
                    this.RaisePropertyChanged("FOB");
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
        public System.Nullable<System.DateTime> GUIDateOfExport {
            get {
                return this.GUIDateOfExportField;
            }
            set {
                if ((this.GUIDateOfExportField.Equals(value) != true)) {
                    this.GUIDateOfExportField = value;
                    this.RaisePropertyChanged("GUIDateOfExport");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUIDeductCode {
            get {
                return this.GUIDeductCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIDeductCodeField, value) != true)) {
                    this.GUIDeductCodeField = value;
                    this.RaisePropertyChanged("GUIDeductCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUIExportBillNumber {
            get {
                return this.GUIExportBillNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIExportBillNumberField, value) != true)) {
                    this.GUIExportBillNumberField = value;
                    this.RaisePropertyChanged("GUIExportBillNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUIExportBillType {
            get {
                return this.GUIExportBillTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIExportBillTypeField, value) != true)) {
                    this.GUIExportBillTypeField = value;
                    this.RaisePropertyChanged("GUIExportBillType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUIExportMark {
            get {
                return this.GUIExportMarkField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIExportMarkField, value) != true)) {
                    this.GUIExportMarkField = value;
                    this.RaisePropertyChanged("GUIExportMark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUIExportType {
            get {
                return this.GUIExportTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIExportTypeField, value) != true)) {
                    this.GUIExportTypeField = value;
                    this.RaisePropertyChanged("GUIExportType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUIFormatCode {
            get {
                return this.GUIFormatCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GUIFormatCodeField, value) != true)) {
                    this.GUIFormatCodeField = value;
                    this.RaisePropertyChanged("GUIFormatCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUITaxTypeCode {
            get {
                return this.GUITaxTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GUITaxTypeCodeField, value) != true)) {
                    this.GUITaxTypeCodeField = value;
                    this.RaisePropertyChanged("GUITaxTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GrossPay {
            get {
                return this.GrossPayField;
            }
            set {
                if ((this.GrossPayField.Equals(value) != true)) {
                    this.GrossPayField = value;
                    this.RaisePropertyChanged("GrossPay");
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
        public bool HoldInvoice {
            get {
                return this.HoldInvoiceField;
            }
            set {
                if ((this.HoldInvoiceField.Equals(value) != true)) {
                    this.HoldInvoiceField = value;
                    this.RaisePropertyChanged("HoldInvoice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InPrice {
            get {
                return this.InPriceField;
            }
            set {
                if ((this.InPriceField.Equals(value) != true)) {
                    this.InPriceField = value;
                    this.RaisePropertyChanged("InPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstanceNum {
            get {
                return this.InstanceNumField;
            }
            set {
                if ((this.InstanceNumField.Equals(value) != true)) {
                    this.InstanceNumField = value;
                    this.RaisePropertyChanged("InstanceNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InvoiceAmt {
            get {
                return this.InvoiceAmtField;
            }
            set {
                if ((this.InvoiceAmtField.Equals(value) != true)) {
                    this.InvoiceAmtField = value;
                    this.RaisePropertyChanged("InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InvoiceBal {
            get {
                return this.InvoiceBalField;
            }
            set {
                if ((this.InvoiceBalField.Equals(value) != true)) {
                    this.InvoiceBalField = value;
                    this.RaisePropertyChanged("InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceComment {
            get {
                return this.InvoiceCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceCommentField, value) != true)) {
                    this.InvoiceCommentField = value;
                    this.RaisePropertyChanged("InvoiceComment");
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
        public bool InvoiceHeld {
            get {
                return this.InvoiceHeldField;
            }
            set {
                if ((this.InvoiceHeldField.Equals(value) != true)) {
                    this.InvoiceHeldField = value;
                    this.RaisePropertyChanged("InvoiceHeld");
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
        public string InvoiceNumList {
            get {
                return this.InvoiceNumListField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceNumListField, value) != true)) {
                    this.InvoiceNumListField = value;
                    this.RaisePropertyChanged("InvoiceNumList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceRef {
            get {
                return this.InvoiceRefField;
            }
            set {
                if ((this.InvoiceRefField.Equals(value) != true)) {
                    this.InvoiceRefField = value;
                    this.RaisePropertyChanged("InvoiceRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceSuffix {
            get {
                return this.InvoiceSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceSuffixField, value) != true)) {
                    this.InvoiceSuffixField = value;
                    this.RaisePropertyChanged("InvoiceSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceType {
            get {
                return this.InvoiceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceTypeField, value) != true)) {
                    this.InvoiceTypeField = value;
                    this.RaisePropertyChanged("InvoiceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddedToGTI {
            get {
                return this.IsAddedToGTIField;
            }
            set {
                if ((this.IsAddedToGTIField.Equals(value) != true)) {
                    this.IsAddedToGTIField = value;
                    this.RaisePropertyChanged("IsAddedToGTI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRecurring {
            get {
                return this.IsRecurringField;
            }
            set {
                if ((this.IsRecurringField.Equals(value) != true)) {
                    this.IsRecurringField = value;
                    this.RaisePropertyChanged("IsRecurring");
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
        public System.Nullable<System.DateTime> LastChrgCalcDate {
            get {
                return this.LastChrgCalcDateField;
            }
            set {
                if ((this.LastChrgCalcDateField.Equals(value) != true)) {
                    this.LastChrgCalcDateField = value;
                    this.RaisePropertyChanged("LastChrgCalcDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastDate {
            get {
                return this.LastDateField;
            }
            set {
                if ((this.LastDateField.Equals(value) != true)) {
                    this.LastDateField = value;
                    this.RaisePropertyChanged("LastDate");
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
        public string LineType {
            get {
                return this.LineTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LineTypeField, value) != true)) {
                    this.LineTypeField = value;
                    this.RaisePropertyChanged("LineType");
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
        public bool LockTaxRate {
            get {
                return this.LockTaxRateField;
            }
            set {
                if ((this.LockTaxRateField.Equals(value) != true)) {
                    this.LockTaxRateField = value;
                    this.RaisePropertyChanged("LockTaxRate");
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
        public decimal MaxValueAmt {
            get {
                return this.MaxValueAmtField;
            }
            set {
                if ((this.MaxValueAmtField.Equals(value) != true)) {
                    this.MaxValueAmtField = value;
                    this.RaisePropertyChanged("MaxValueAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenInvoice {
            get {
                return this.OpenInvoiceField;
            }
            set {
                if ((this.OpenInvoiceField.Equals(value) != true)) {
                    this.OpenInvoiceField = value;
                    this.RaisePropertyChanged("OpenInvoice");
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
        public System.Nullable<System.DateTime> OrigDueDate {
            get {
                return this.OrigDueDateField;
            }
            set {
                if ((this.OrigDueDateField.Equals(value) != true)) {
                    this.OrigDueDateField = value;
                    this.RaisePropertyChanged("OrigDueDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OurBank {
            get {
                return this.OurBankField;
            }
            set {
                if ((object.ReferenceEquals(this.OurBankField, value) != true)) {
                    this.OurBankField = value;
                    this.RaisePropertyChanged("OurBank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideEndDate {
            get {
                return this.OverrideEndDateField;
            }
            set {
                if ((this.OverrideEndDateField.Equals(value) != true)) {
                    this.OverrideEndDateField = value;
                    this.RaisePropertyChanged("OverrideEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OvrDefTaxDate {
            get {
                return this.OvrDefTaxDateField;
            }
            set {
                if ((this.OvrDefTaxDateField.Equals(value) != true)) {
                    this.OvrDefTaxDateField = value;
                    this.RaisePropertyChanged("OvrDefTaxDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PBProjectID {
            get {
                return this.PBProjectIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PBProjectIDField, value) != true)) {
                    this.PBProjectIDField = value;
                    this.RaisePropertyChanged("PBProjectID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIPayment {
            get {
                return this.PIPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.PIPaymentField, value) != true)) {
                    this.PIPaymentField = value;
                    this.RaisePropertyChanged("PIPayment");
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
        public string PONum {
            get {
                return this.PONumField;
            }
            set {
                if ((object.ReferenceEquals(this.PONumField, value) != true)) {
                    this.PONumField = value;
                    this.RaisePropertyChanged("PONum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayAmounts {
            get {
                return this.PayAmountsField;
            }
            set {
                if ((object.ReferenceEquals(this.PayAmountsField, value) != true)) {
                    this.PayAmountsField = value;
                    this.RaisePropertyChanged("PayAmounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayDates {
            get {
                return this.PayDatesField;
            }
            set {
                if ((object.ReferenceEquals(this.PayDatesField, value) != true)) {
                    this.PayDatesField = value;
                    this.RaisePropertyChanged("PayDates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PayDiscAmt {
            get {
                return this.PayDiscAmtField;
            }
            set {
                if ((this.PayDiscAmtField.Equals(value) != true)) {
                    this.PayDiscAmtField = value;
                    this.RaisePropertyChanged("PayDiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PayDiscDate {
            get {
                return this.PayDiscDateField;
            }
            set {
                if ((this.PayDiscDateField.Equals(value) != true)) {
                    this.PayDiscDateField = value;
                    this.RaisePropertyChanged("PayDiscDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayDiscDays {
            get {
                return this.PayDiscDaysField;
            }
            set {
                if ((object.ReferenceEquals(this.PayDiscDaysField, value) != true)) {
                    this.PayDiscDaysField = value;
                    this.RaisePropertyChanged("PayDiscDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PayDiscPartPay {
            get {
                return this.PayDiscPartPayField;
            }
            set {
                if ((this.PayDiscPartPayField.Equals(value) != true)) {
                    this.PayDiscPartPayField = value;
                    this.RaisePropertyChanged("PayDiscPartPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayDiscPer {
            get {
                return this.PayDiscPerField;
            }
            set {
                if ((object.ReferenceEquals(this.PayDiscPerField, value) != true)) {
                    this.PayDiscPerField = value;
                    this.RaisePropertyChanged("PayDiscPer");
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
        public int RMANum {
            get {
                return this.RMANumField;
            }
            set {
                if ((this.RMANumField.Equals(value) != true)) {
                    this.RMANumField = value;
                    this.RaisePropertyChanged("RMANum");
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
        public bool ReadyToBill {
            get {
                return this.ReadyToBillField;
            }
            set {
                if ((this.ReadyToBillField.Equals(value) != true)) {
                    this.ReadyToBillField = value;
                    this.RaisePropertyChanged("ReadyToBill");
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
        public string RealEstateNo {
            get {
                return this.RealEstateNoField;
            }
            set {
                if ((object.ReferenceEquals(this.RealEstateNoField, value) != true)) {
                    this.RealEstateNoField = value;
                    this.RaisePropertyChanged("RealEstateNo");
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
        public decimal RecurBalance {
            get {
                return this.RecurBalanceField;
            }
            set {
                if ((this.RecurBalanceField.Equals(value) != true)) {
                    this.RecurBalanceField = value;
                    this.RaisePropertyChanged("RecurBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecurSource {
            get {
                return this.RecurSourceField;
            }
            set {
                if ((this.RecurSourceField.Equals(value) != true)) {
                    this.RecurSourceField = value;
                    this.RaisePropertyChanged("RecurSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecurringState {
            get {
                return this.RecurringStateField;
            }
            set {
                if ((object.ReferenceEquals(this.RecurringStateField, value) != true)) {
                    this.RecurringStateField = value;
                    this.RaisePropertyChanged("RecurringState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RefCancelled {
            get {
                return this.RefCancelledField;
            }
            set {
                if ((this.RefCancelledField.Equals(value) != true)) {
                    this.RefCancelledField = value;
                    this.RaisePropertyChanged("RefCancelled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RefCancelledBy {
            get {
                return this.RefCancelledByField;
            }
            set {
                if ((this.RefCancelledByField.Equals(value) != true)) {
                    this.RefCancelledByField = value;
                    this.RaisePropertyChanged("RefCancelledBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepComm1 {
            get {
                return this.RepComm1Field;
            }
            set {
                if ((this.RepComm1Field.Equals(value) != true)) {
                    this.RepComm1Field = value;
                    this.RaisePropertyChanged("RepComm1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepComm2 {
            get {
                return this.RepComm2Field;
            }
            set {
                if ((this.RepComm2Field.Equals(value) != true)) {
                    this.RepComm2Field = value;
                    this.RaisePropertyChanged("RepComm2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepComm3 {
            get {
                return this.RepComm3Field;
            }
            set {
                if ((this.RepComm3Field.Equals(value) != true)) {
                    this.RepComm3Field = value;
                    this.RaisePropertyChanged("RepComm3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepComm4 {
            get {
                return this.RepComm4Field;
            }
            set {
                if ((this.RepComm4Field.Equals(value) != true)) {
                    this.RepComm4Field = value;
                    this.RaisePropertyChanged("RepComm4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepComm5 {
            get {
                return this.RepComm5Field;
            }
            set {
                if ((this.RepComm5Field.Equals(value) != true)) {
                    this.RepComm5Field = value;
                    this.RaisePropertyChanged("RepComm5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepRate1 {
            get {
                return this.RepRate1Field;
            }
            set {
                if ((this.RepRate1Field.Equals(value) != true)) {
                    this.RepRate1Field = value;
                    this.RaisePropertyChanged("RepRate1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepRate2 {
            get {
                return this.RepRate2Field;
            }
            set {
                if ((this.RepRate2Field.Equals(value) != true)) {
                    this.RepRate2Field = value;
                    this.RaisePropertyChanged("RepRate2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepRate3 {
            get {
                return this.RepRate3Field;
            }
            set {
                if ((this.RepRate3Field.Equals(value) != true)) {
                    this.RepRate3Field = value;
                    this.RaisePropertyChanged("RepRate3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepRate4 {
            get {
                return this.RepRate4Field;
            }
            set {
                if ((this.RepRate4Field.Equals(value) != true)) {
                    this.RepRate4Field = value;
                    this.RaisePropertyChanged("RepRate4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepRate5 {
            get {
                return this.RepRate5Field;
            }
            set {
                if ((this.RepRate5Field.Equals(value) != true)) {
                    this.RepRate5Field = value;
                    this.RaisePropertyChanged("RepRate5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepSales1 {
            get {
                return this.RepSales1Field;
            }
            set {
                if ((this.RepSales1Field.Equals(value) != true)) {
                    this.RepSales1Field = value;
                    this.RaisePropertyChanged("RepSales1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepSales2 {
            get {
                return this.RepSales2Field;
            }
            set {
                if ((this.RepSales2Field.Equals(value) != true)) {
                    this.RepSales2Field = value;
                    this.RaisePropertyChanged("RepSales2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepSales3 {
            get {
                return this.RepSales3Field;
            }
            set {
                if ((this.RepSales3Field.Equals(value) != true)) {
                    this.RepSales3Field = value;
                    this.RaisePropertyChanged("RepSales3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepSales4 {
            get {
                return this.RepSales4Field;
            }
            set {
                if ((this.RepSales4Field.Equals(value) != true)) {
                    this.RepSales4Field = value;
                    this.RaisePropertyChanged("RepSales4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RepSales5 {
            get {
                return this.RepSales5Field;
            }
            set {
                if ((this.RepSales5Field.Equals(value) != true)) {
                    this.RepSales5Field = value;
                    this.RaisePropertyChanged("RepSales5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RepSplit1 {
            get {
                return this.RepSplit1Field;
            }
            set {
                if ((this.RepSplit1Field.Equals(value) != true)) {
                    this.RepSplit1Field = value;
                    this.RaisePropertyChanged("RepSplit1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RepSplit2 {
            get {
                return this.RepSplit2Field;
            }
            set {
                if ((this.RepSplit2Field.Equals(value) != true)) {
                    this.RepSplit2Field = value;
                    this.RaisePropertyChanged("RepSplit2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RepSplit3 {
            get {
                return this.RepSplit3Field;
            }
            set {
                if ((this.RepSplit3Field.Equals(value) != true)) {
                    this.RepSplit3Field = value;
                    this.RaisePropertyChanged("RepSplit3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RepSplit4 {
            get {
                return this.RepSplit4Field;
            }
            set {
                if ((this.RepSplit4Field.Equals(value) != true)) {
                    this.RepSplit4Field = value;
                    this.RaisePropertyChanged("RepSplit4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RepSplit5 {
            get {
                return this.RepSplit5Field;
            }
            set {
                if ((this.RepSplit5Field.Equals(value) != true)) {
                    this.RepSplit5Field = value;
                    this.RaisePropertyChanged("RepSplit5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ReversalDocAmount {
            get {
                return this.ReversalDocAmountField;
            }
            set {
                if ((this.ReversalDocAmountField.Equals(value) != true)) {
                    this.ReversalDocAmountField = value;
                    this.RaisePropertyChanged("ReversalDocAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rounding {
            get {
                return this.RoundingField;
            }
            set {
                if ((this.RoundingField.Equals(value) != true)) {
                    this.RoundingField = value;
                    this.RaisePropertyChanged("Rounding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DepGainLoss {
            get {
                return this.Rpt1DepGainLossField;
            }
            set {
                if ((this.Rpt1DepGainLossField.Equals(value) != true)) {
                    this.Rpt1DepGainLossField = value;
                    this.RaisePropertyChanged("Rpt1DepGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DepUnallocatedAmt {
            get {
                return this.Rpt1DepUnallocatedAmtField;
            }
            set {
                if ((this.Rpt1DepUnallocatedAmtField.Equals(value) != true)) {
                    this.Rpt1DepUnallocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt1DepUnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DepositAmt {
            get {
                return this.Rpt1DepositAmtField;
            }
            set {
                if ((this.Rpt1DepositAmtField.Equals(value) != true)) {
                    this.Rpt1DepositAmtField = value;
                    this.RaisePropertyChanged("Rpt1DepositAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DepositCredit {
            get {
                return this.Rpt1DepositCreditField;
            }
            set {
                if ((this.Rpt1DepositCreditField.Equals(value) != true)) {
                    this.Rpt1DepositCreditField = value;
                    this.RaisePropertyChanged("Rpt1DepositCredit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DiscAmt {
            get {
                return this.Rpt1DiscAmtField;
            }
            set {
                if ((this.Rpt1DiscAmtField.Equals(value) != true)) {
                    this.Rpt1DiscAmtField = value;
                    this.RaisePropertyChanged("Rpt1DiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1GrossPay {
            get {
                return this.Rpt1GrossPayField;
            }
            set {
                if ((this.Rpt1GrossPayField.Equals(value) != true)) {
                    this.Rpt1GrossPayField = value;
                    this.RaisePropertyChanged("Rpt1GrossPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InvoiceAmt {
            get {
                return this.Rpt1InvoiceAmtField;
            }
            set {
                if ((this.Rpt1InvoiceAmtField.Equals(value) != true)) {
                    this.Rpt1InvoiceAmtField = value;
                    this.RaisePropertyChanged("Rpt1InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InvoiceBal {
            get {
                return this.Rpt1InvoiceBalField;
            }
            set {
                if ((this.Rpt1InvoiceBalField.Equals(value) != true)) {
                    this.Rpt1InvoiceBalField = value;
                    this.RaisePropertyChanged("Rpt1InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1MaxValueAmt {
            get {
                return this.Rpt1MaxValueAmtField;
            }
            set {
                if ((this.Rpt1MaxValueAmtField.Equals(value) != true)) {
                    this.Rpt1MaxValueAmtField = value;
                    this.RaisePropertyChanged("Rpt1MaxValueAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rpt1PayAmounts {
            get {
                return this.Rpt1PayAmountsField;
            }
            set {
                if ((object.ReferenceEquals(this.Rpt1PayAmountsField, value) != true)) {
                    this.Rpt1PayAmountsField = value;
                    this.RaisePropertyChanged("Rpt1PayAmounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1PayDiscAmt {
            get {
                return this.Rpt1PayDiscAmtField;
            }
            set {
                if ((this.Rpt1PayDiscAmtField.Equals(value) != true)) {
                    this.Rpt1PayDiscAmtField = value;
                    this.RaisePropertyChanged("Rpt1PayDiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1RecurBalance {
            get {
                return this.Rpt1RecurBalanceField;
            }
            set {
                if ((this.Rpt1RecurBalanceField.Equals(value) != true)) {
                    this.Rpt1RecurBalanceField = value;
                    this.RaisePropertyChanged("Rpt1RecurBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1Rounding {
            get {
                return this.Rpt1RoundingField;
            }
            set {
                if ((this.Rpt1RoundingField.Equals(value) != true)) {
                    this.Rpt1RoundingField = value;
                    this.RaisePropertyChanged("Rpt1Rounding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1UnpostedBal {
            get {
                return this.Rpt1UnpostedBalField;
            }
            set {
                if ((this.Rpt1UnpostedBalField.Equals(value) != true)) {
                    this.Rpt1UnpostedBalField = value;
                    this.RaisePropertyChanged("Rpt1UnpostedBal");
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
        public decimal Rpt2DepGainLoss {
            get {
                return this.Rpt2DepGainLossField;
            }
            set {
                if ((this.Rpt2DepGainLossField.Equals(value) != true)) {
                    this.Rpt2DepGainLossField = value;
                    this.RaisePropertyChanged("Rpt2DepGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DepUnallocatedAmt {
            get {
                return this.Rpt2DepUnallocatedAmtField;
            }
            set {
                if ((this.Rpt2DepUnallocatedAmtField.Equals(value) != true)) {
                    this.Rpt2DepUnallocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt2DepUnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DepositAmt {
            get {
                return this.Rpt2DepositAmtField;
            }
            set {
                if ((this.Rpt2DepositAmtField.Equals(value) != true)) {
                    this.Rpt2DepositAmtField = value;
                    this.RaisePropertyChanged("Rpt2DepositAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DepositCredit {
            get {
                return this.Rpt2DepositCreditField;
            }
            set {
                if ((this.Rpt2DepositCreditField.Equals(value) != true)) {
                    this.Rpt2DepositCreditField = value;
                    this.RaisePropertyChanged("Rpt2DepositCredit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DiscAmt {
            get {
                return this.Rpt2DiscAmtField;
            }
            set {
                if ((this.Rpt2DiscAmtField.Equals(value) != true)) {
                    this.Rpt2DiscAmtField = value;
                    this.RaisePropertyChanged("Rpt2DiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2GrossPay {
            get {
                return this.Rpt2GrossPayField;
            }
            set {
                if ((this.Rpt2GrossPayField.Equals(value) != true)) {
                    this.Rpt2GrossPayField = value;
                    this.RaisePropertyChanged("Rpt2GrossPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InvoiceAmt {
            get {
                return this.Rpt2InvoiceAmtField;
            }
            set {
                if ((this.Rpt2InvoiceAmtField.Equals(value) != true)) {
                    this.Rpt2InvoiceAmtField = value;
                    this.RaisePropertyChanged("Rpt2InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InvoiceBal {
            get {
                return this.Rpt2InvoiceBalField;
            }
            set {
                if ((this.Rpt2InvoiceBalField.Equals(value) != true)) {
                    this.Rpt2InvoiceBalField = value;
                    this.RaisePropertyChanged("Rpt2InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2MaxValueAmt {
            get {
                return this.Rpt2MaxValueAmtField;
            }
            set {
                if ((this.Rpt2MaxValueAmtField.Equals(value) != true)) {
                    this.Rpt2MaxValueAmtField = value;
                    this.RaisePropertyChanged("Rpt2MaxValueAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rpt2PayAmounts {
            get {
                return this.Rpt2PayAmountsField;
            }
            set {
                if ((object.ReferenceEquals(this.Rpt2PayAmountsField, value) != true)) {
                    this.Rpt2PayAmountsField = value;
                    this.RaisePropertyChanged("Rpt2PayAmounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2PayDiscAmt {
            get {
                return this.Rpt2PayDiscAmtField;
            }
            set {
                if ((this.Rpt2PayDiscAmtField.Equals(value) != true)) {
                    this.Rpt2PayDiscAmtField = value;
                    this.RaisePropertyChanged("Rpt2PayDiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2RecurBalance {
            get {
                return this.Rpt2RecurBalanceField;
            }
            set {
                if ((this.Rpt2RecurBalanceField.Equals(value) != true)) {
                    this.Rpt2RecurBalanceField = value;
                    this.RaisePropertyChanged("Rpt2RecurBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2Rounding {
            get {
                return this.Rpt2RoundingField;
            }
            set {
                if ((this.Rpt2RoundingField.Equals(value) != true)) {
                    this.Rpt2RoundingField = value;
                    this.RaisePropertyChanged("Rpt2Rounding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2UnpostedBal {
            get {
                return this.Rpt2UnpostedBalField;
            }
            set {
                if ((this.Rpt2UnpostedBalField.Equals(value) != true)) {
                    this.Rpt2UnpostedBalField = value;
                    this.RaisePropertyChanged("Rpt2UnpostedBal");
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
        public decimal Rpt3DepGainLoss {
            get {
                return this.Rpt3DepGainLossField;
            }
            set {
                if ((this.Rpt3DepGainLossField.Equals(value) != true)) {
                    this.Rpt3DepGainLossField = value;
                    this.RaisePropertyChanged("Rpt3DepGainLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DepUnallocatedAmt {
            get {
                return this.Rpt3DepUnallocatedAmtField;
            }
            set {
                if ((this.Rpt3DepUnallocatedAmtField.Equals(value) != true)) {
                    this.Rpt3DepUnallocatedAmtField = value;
                    this.RaisePropertyChanged("Rpt3DepUnallocatedAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DepositAmt {
            get {
                return this.Rpt3DepositAmtField;
            }
            set {
                if ((this.Rpt3DepositAmtField.Equals(value) != true)) {
                    this.Rpt3DepositAmtField = value;
                    this.RaisePropertyChanged("Rpt3DepositAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DepositCredit {
            get {
                return this.Rpt3DepositCreditField;
            }
            set {
                if ((this.Rpt3DepositCreditField.Equals(value) != true)) {
                    this.Rpt3DepositCreditField = value;
                    this.RaisePropertyChanged("Rpt3DepositCredit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DiscAmt {
            get {
                return this.Rpt3DiscAmtField;
            }
            set {
                if ((this.Rpt3DiscAmtField.Equals(value) != true)) {
                    this.Rpt3DiscAmtField = value;
                    this.RaisePropertyChanged("Rpt3DiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3GrossPay {
            get {
                return this.Rpt3GrossPayField;
            }
            set {
                if ((this.Rpt3GrossPayField.Equals(value) != true)) {
                    this.Rpt3GrossPayField = value;
                    this.RaisePropertyChanged("Rpt3GrossPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InvoiceAmt {
            get {
                return this.Rpt3InvoiceAmtField;
            }
            set {
                if ((this.Rpt3InvoiceAmtField.Equals(value) != true)) {
                    this.Rpt3InvoiceAmtField = value;
                    this.RaisePropertyChanged("Rpt3InvoiceAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InvoiceBal {
            get {
                return this.Rpt3InvoiceBalField;
            }
            set {
                if ((this.Rpt3InvoiceBalField.Equals(value) != true)) {
                    this.Rpt3InvoiceBalField = value;
                    this.RaisePropertyChanged("Rpt3InvoiceBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3MaxValueAmt {
            get {
                return this.Rpt3MaxValueAmtField;
            }
            set {
                if ((this.Rpt3MaxValueAmtField.Equals(value) != true)) {
                    this.Rpt3MaxValueAmtField = value;
                    this.RaisePropertyChanged("Rpt3MaxValueAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rpt3PayAmounts {
            get {
                return this.Rpt3PayAmountsField;
            }
            set {
                if ((object.ReferenceEquals(this.Rpt3PayAmountsField, value) != true)) {
                    this.Rpt3PayAmountsField = value;
                    this.RaisePropertyChanged("Rpt3PayAmounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3PayDiscAmt {
            get {
                return this.Rpt3PayDiscAmtField;
            }
            set {
                if ((this.Rpt3PayDiscAmtField.Equals(value) != true)) {
                    this.Rpt3PayDiscAmtField = value;
                    this.RaisePropertyChanged("Rpt3PayDiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3RecurBalance {
            get {
                return this.Rpt3RecurBalanceField;
            }
            set {
                if ((this.Rpt3RecurBalanceField.Equals(value) != true)) {
                    this.Rpt3RecurBalanceField = value;
                    this.RaisePropertyChanged("Rpt3RecurBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3Rounding {
            get {
                return this.Rpt3RoundingField;
            }
            set {
                if ((this.Rpt3RoundingField.Equals(value) != true)) {
                    this.Rpt3RoundingField = value;
                    this.RaisePropertyChanged("Rpt3Rounding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3UnpostedBal {
            get {
                return this.Rpt3UnpostedBalField;
            }
            set {
                if ((this.Rpt3UnpostedBalField.Equals(value) != true)) {
                    this.Rpt3UnpostedBalField = value;
                    this.RaisePropertyChanged("Rpt3UnpostedBal");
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
        public string SEBankRef {
            get {
                return this.SEBankRefField;
            }
            set {
                if ((object.ReferenceEquals(this.SEBankRefField, value) != true)) {
                    this.SEBankRefField = value;
                    this.RaisePropertyChanged("SEBankRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepList {
            get {
                return this.SalesRepListField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepListField, value) != true)) {
                    this.SalesRepListField = value;
                    this.RaisePropertyChanged("SalesRepList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Selected {
            get {
                return this.SelectedField;
            }
            set {
                if ((this.SelectedField.Equals(value) != true)) {
                    this.SelectedField = value;
                    this.RaisePropertyChanged("Selected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ShipDate {
            get {
                return this.ShipDateField;
            }
            set {
                if ((this.ShipDateField.Equals(value) != true)) {
                    this.ShipDateField = value;
                    this.RaisePropertyChanged("ShipDate");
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
        public int SoldToCustNum {
            get {
                return this.SoldToCustNumField;
            }
            set {
                if ((this.SoldToCustNumField.Equals(value) != true)) {
                    this.SoldToCustNumField = value;
                    this.RaisePropertyChanged("SoldToCustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SoldToInvoiceAddress {
            get {
                return this.SoldToInvoiceAddressField;
            }
            set {
                if ((this.SoldToInvoiceAddressField.Equals(value) != true)) {
                    this.SoldToInvoiceAddressField = value;
                    this.RaisePropertyChanged("SoldToInvoiceAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartUp {
            get {
                return this.StartUpField;
            }
            set {
                if ((this.StartUpField.Equals(value) != true)) {
                    this.StartUpField = value;
                    this.RaisePropertyChanged("StartUp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SummarizationDate {
            get {
                return this.SummarizationDateField;
            }
            set {
                if ((this.SummarizationDateField.Equals(value) != true)) {
                    this.SummarizationDateField = value;
                    this.RaisePropertyChanged("SummarizationDate");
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
        public bool THIsImmatAdjustment {
            get {
                return this.THIsImmatAdjustmentField;
            }
            set {
                if ((this.THIsImmatAdjustmentField.Equals(value) != true)) {
                    this.THIsImmatAdjustmentField = value;
                    this.RaisePropertyChanged("THIsImmatAdjustment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TaxPoint {
            get {
                return this.TaxPointField;
            }
            set {
                if ((this.TaxPointField.Equals(value) != true)) {
                    this.TaxPointField = value;
                    this.RaisePropertyChanged("TaxPoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TaxRateDate {
            get {
                return this.TaxRateDateField;
            }
            set {
                if ((this.TaxRateDateField.Equals(value) != true)) {
                    this.TaxRateDateField = value;
                    this.RaisePropertyChanged("TaxRateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRateGrpCode {
            get {
                return this.TaxRateGrpCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRateGrpCodeField, value) != true)) {
                    this.TaxRateGrpCodeField = value;
                    this.RaisePropertyChanged("TaxRateGrpCode");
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
        public string TermsCode {
            get {
                return this.TermsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TermsCodeField, value) != true)) {
                    this.TermsCodeField = value;
                    this.RaisePropertyChanged("TermsCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotFinChrg {
            get {
                return this.TotFinChrgField;
            }
            set {
                if ((this.TotFinChrgField.Equals(value) != true)) {
                    this.TotFinChrgField = value;
                    this.RaisePropertyChanged("TotFinChrg");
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
        public bool UnappliedCash {
            get {
                return this.UnappliedCashField;
            }
            set {
                if ((this.UnappliedCashField.Equals(value) != true)) {
                    this.UnappliedCashField = value;
                    this.RaisePropertyChanged("UnappliedCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnpostedBal {
            get {
                return this.UnpostedBalField;
            }
            set {
                if ((this.UnpostedBalField.Equals(value) != true)) {
                    this.UnpostedBalField = value;
                    this.RaisePropertyChanged("UnpostedBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseAltBillTo {
            get {
                return this.UseAltBillToField;
            }
            set {
                if ((this.UseAltBillToField.Equals(value) != true)) {
                    this.UseAltBillToField = value;
                    this.RaisePropertyChanged("UseAltBillTo");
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
        public System.Nullable<System.DateTime> XRefContractDate {
            get {
                return this.XRefContractDateField;
            }
            set {
                if ((this.XRefContractDateField.Equals(value) != true)) {
                    this.XRefContractDateField = value;
                    this.RaisePropertyChanged("XRefContractDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRefContractNum {
            get {
                return this.XRefContractNumField;
            }
            set {
                if ((object.ReferenceEquals(this.XRefContractNumField, value) != true)) {
                    this.XRefContractNumField = value;
                    this.RaisePropertyChanged("XRefContractNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRefInvoiceNum {
            get {
                return this.XRefInvoiceNumField;
            }
            set {
                if ((object.ReferenceEquals(this.XRefInvoiceNumField, value) != true)) {
                    this.XRefInvoiceNumField = value;
                    this.RaisePropertyChanged("XRefInvoiceNum");
                }
            }
        }
    }
}
