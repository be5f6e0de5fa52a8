using System;
using System.Runtime.Serialization;

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ARInvcAllocRow", Namespace = "http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
	public class ARInvcAllocRow : IceRow {
		#region Fields

		[OptionalField] private string ARLOCIDField;
		[OptionalField] private string ARPromNoteIDField;
		[OptionalField] private decimal AdjustAmtTaxField;
		[OptionalField] private decimal AllocAmountField;
		[OptionalField] private bool AllowOverpaidInvField;
		[OptionalField] private DateTime? ApplyDateField;
		[OptionalField] private bool AutoPrintReadyField;
		[OptionalField] private int BillConNumField;
		[OptionalField] private bool BillToInvoiceAddressField;
		[OptionalField] private DateTime? BillingDateField;
		[OptionalField] private string BillingNumberField;
		[OptionalField] private int BitFlagField;
		[OptionalField] private bool BlockedFinChrgField;
		[OptionalField] private string BlockedFinChrgReasonField;
		[OptionalField] private bool BlockedRemLettersField;
		[OptionalField] private string BlockedRemLettersReasonField;
		[OptionalField] private string BranchIDField;
		[OptionalField] private string CCStreetAddrField;
		[OptionalField] private string CCZipField;
		[OptionalField] private string CHISRCodeLineField;
		[OptionalField] private string CMReasonField;
		[OptionalField] private string CMTypeField;
		[OptionalField] private string CardIDField;
		[OptionalField] private string CardMemberNameField;
		[OptionalField] private string CardNumberField;
		[OptionalField] private string CardTypeField;
		[OptionalField] private string CardmemberReferenceField;
		[OptionalField] private decimal CashAppliedField;
		[OptionalField] private DateTime? ChangeDateField;
		[OptionalField] private int ChangeTimeField;
		[OptionalField] private string ChangedByField;
		[OptionalField] private string CheckRefField;
		[OptionalField] private DateTime? ClosedDateField;
		[OptionalField] private string CompanyField;
		[OptionalField] private bool ConsolidatedField;
		[OptionalField] private DateTime? ContractDateField;
		[OptionalField] private string ContractRefField;
		[OptionalField] private bool CopyLatestInvoiceField;
		[OptionalField] private bool CorrectionInvField;
		[OptionalField] private bool CreditMemoField;
		[OptionalField] private int CurrDecGeneralField;
		[OptionalField] private DateTime? CurrRateDateField;
		[OptionalField] private string CurrencyCodeField;
		[OptionalField] private string CustAgentNameField;
		[OptionalField] private string CustAgentTaxRegNoField;
		[OptionalField] private int CustNumField;
		[OptionalField] private string CustomerBTNameField;
		[OptionalField] private string CustomerCustIDField;
		[OptionalField] private string CustomerNameField;
		[OptionalField] private string CycleCodeField;
		[OptionalField] private bool CycleInactiveField;
		[OptionalField] private string DNCommentsField;
		[OptionalField] private string DNCustNbrField;
		[OptionalField] private decimal DNPmtAmtField;
		[OptionalField] private bool DebitNoteField;
		[OptionalField] private bool DeferredField;
		[OptionalField] private bool DeferredRevenueField;
		[OptionalField] private decimal DepBalField;
		[OptionalField] private decimal DepGainLossField;
		[OptionalField] private decimal DepUnallocatedAmtField;
		[OptionalField] private decimal DepositAmtField;
		[OptionalField] private decimal DepositCreditField;
		[OptionalField] private decimal DiscountField;
		[OptionalField] private bool DiscountApplicableField;
		[OptionalField] private decimal DiscountPercentField;
		[OptionalField] private decimal DispBalDNField;
		[OptionalField] private string DisplayCurrencyIDField;
		[OptionalField] private decimal DocDNPmtAmtField;
		[OptionalField] private decimal DocDepAppliedField;
		[OptionalField] private decimal DocDepBalField;
		[OptionalField] private decimal DocDepUnallocatedAmtField;
		[OptionalField] private decimal DocDepositAmtField;
		[OptionalField] private decimal DocDepositCreditField;
		[OptionalField] private decimal DocDispBalDNField;
		[OptionalField] private decimal DocInvoiceAmtField;
		[OptionalField] private decimal DocInvoiceBalField;
		[OptionalField] private decimal DocMaxValueAmtField;
		[OptionalField] private string DocPayAmountsField;
		[OptionalField] private decimal DocPayDiscAmtField;
		[OptionalField] private decimal DocRecurBalanceField;
		[OptionalField] private decimal DocRoundingField;
		[OptionalField] private decimal DocTotalDNField;
		[OptionalField] private decimal DocUnpostedBalField;
		[OptionalField] private decimal DocWithholdAmtField;
		[OptionalField] private bool DocumentPrintedField;
		[OptionalField] private decimal DspDepBalField;
		[OptionalField] private decimal DspDocDepBalField;
		[OptionalField] private decimal DspDocInvoiceAmtField;
		[OptionalField] private decimal DspDocInvoiceBalField;
		[OptionalField] private decimal DspInvoiceAmtField;
		[OptionalField] private decimal DspInvoiceBalField;
		[OptionalField] private DateTime? DueDateField;
		[OptionalField] private int DurationField;
		[OptionalField] private bool EDIReadyField;
		[OptionalField] private bool ERSInvoiceField;
		[OptionalField] private DateTime? EndDateField;
		[OptionalField] private string EntryPersonField;
		[OptionalField] private decimal ExchangeRateField;
		[OptionalField] private bool ExcludedField;
		[OptionalField] private int ExpirationMonthField;
		[OptionalField] private int ExpirationYearField;
		[OptionalField] private string ExportReportNoField;
		[OptionalField] private string ExportTypeField;
		[OptionalField] private string ExternalIDField;
		[OptionalField] private string FOBField;
		[OptionalField] private string FiscalCalendarIDField;
		[OptionalField] private int FiscalPeriodField;
		[OptionalField] private int FiscalYearField;
		[OptionalField] private string FiscalYearSuffixField;
		[OptionalField] private bool GLPostedField;
		[OptionalField] private DateTime? GUIDateOfExportField;
		[OptionalField] private string GUIDeductCodeField;
		[OptionalField] private string GUIExportBillNumberField;
		[OptionalField] private string GUIExportBillTypeField;
		[OptionalField] private string GUIExportMarkField;
		[OptionalField] private string GUIExportTypeField;
		[OptionalField] private string GUIFormatCodeField;
		[OptionalField] private string GUITaxTypeCodeField;
		[OptionalField] private string GroupIDField;
		[OptionalField] private int HeadNumField;
		[OptionalField] private bool HoldInvoiceField;
		[OptionalField] private bool InPriceField;
		[OptionalField] private int InstanceNumField;
		[OptionalField] private bool InvcNegBalField;
		[OptionalField] private bool InvcSelectedField;
		[OptionalField] private decimal InvoiceAmtField;
		[OptionalField] private decimal InvoiceBalField;
		[OptionalField] private string InvoiceCommentField;
		[OptionalField] private DateTime? InvoiceDateField;
		[OptionalField] private bool InvoiceHeldField;
		[OptionalField] private int InvoiceNumField;
		[OptionalField] private string InvoiceNumListField;
		[OptionalField] private int InvoiceRefField;
		[OptionalField] private string InvoiceSuffixField;
		[OptionalField] private string InvoiceTypeField;
		[OptionalField] private bool IsAddedToGTIField;
		[OptionalField] private bool IsDiscountforCreditMField;
		[OptionalField] private bool IsRecurringField;
		[OptionalField] private string JournalCodeField;
		[OptionalField] private int JournalNumField;
		[OptionalField] private DateTime? LastChrgCalcDateField;
		[OptionalField] private DateTime? LastDateField;
		[OptionalField] private string LegalNumberField;
		[OptionalField] private string LineTypeField;
		[OptionalField] private bool LockRateField;
		[OptionalField] private bool LockTaxRateField;
		[OptionalField] private bool MainSiteField;
		[OptionalField] private decimal MaxValueAmtField;
		[OptionalField] private DateTime? NextDiscDateField;
		[OptionalField] private bool OpenInvoiceField;
		[OptionalField] private int OrderNumField;
		[OptionalField] private DateTime? OrigDueDateField;
		[OptionalField] private string OurBankField;
		[OptionalField] private bool OverrideEndDateField;
		[OptionalField] private bool OvrDefTaxDateField;
		[OptionalField] private string PBProjectIDField;
		[OptionalField] private string PIPaymentField;
		[OptionalField] private int PMUIDField;
		[OptionalField] private string PONumField;
		[OptionalField] private int PackSlipNumField;
		[OptionalField] private string PayAmountsField;
		[OptionalField] private string PayDatesField;
		[OptionalField] private decimal PayDiscAmtField;
		[OptionalField] private DateTime? PayDiscDateField;
		[OptionalField] private string PayDiscDaysField;
		[OptionalField] private bool PayDiscPartPayField;
		[OptionalField] private string PayDiscPerField;
		[OptionalField] private string PlantField;
		[OptionalField] private bool PostedField;
		[OptionalField] private string ProcessCardField;
		[OptionalField] private int RMANumField;
		[OptionalField] private string RateGrpCodeField;
		[OptionalField] private bool ReadyToBillField;
		[OptionalField] private bool ReadyToCalcField;
		[OptionalField] private string RealEstateNoField;
		[OptionalField] private bool RecalcBeforePostField;
		[OptionalField] private decimal RecurBalanceField;
		[OptionalField] private bool RecurSourceField;
		[OptionalField] private string RecurringStateField;
		[OptionalField] private int RefCancelledField;
		[OptionalField] private int RefCancelledByField;
		[OptionalField] private decimal RepComm1Field;
		[OptionalField] private decimal RepComm2Field;
		[OptionalField] private decimal RepComm3Field;
		[OptionalField] private decimal RepComm4Field;
		[OptionalField] private decimal RepComm5Field;
		[OptionalField] private decimal RepRate1Field;
		[OptionalField] private decimal RepRate2Field;
		[OptionalField] private decimal RepRate3Field;
		[OptionalField] private decimal RepRate4Field;
		[OptionalField] private decimal RepRate5Field;
		[OptionalField] private decimal RepSales1Field;
		[OptionalField] private decimal RepSales2Field;
		[OptionalField] private decimal RepSales3Field;
		[OptionalField] private decimal RepSales4Field;
		[OptionalField] private decimal RepSales5Field;
		[OptionalField] private int RepSplit1Field;
		[OptionalField] private int RepSplit2Field;
		[OptionalField] private int RepSplit3Field;
		[OptionalField] private int RepSplit4Field;
		[OptionalField] private int RepSplit5Field;
		[OptionalField] private string RetInvoiceNumField;
		[OptionalField] private decimal ReversalDocAmountField;
		[OptionalField] private decimal RoundingField;
		[OptionalField] private decimal Rpt1DepGainLossField;
		[OptionalField] private decimal Rpt1DepUnallocatedAmtField;
		[OptionalField] private decimal Rpt1DepositAmtField;
		[OptionalField] private decimal Rpt1DepositCreditField;
		[OptionalField] private decimal Rpt1InvoiceAmtField;
		[OptionalField] private decimal Rpt1InvoiceBalField;
		[OptionalField] private decimal Rpt1MaxValueAmtField;
		[OptionalField] private string Rpt1PayAmountsField;
		[OptionalField] private decimal Rpt1PayDiscAmtField;
		[OptionalField] private decimal Rpt1RecurBalanceField;
		[OptionalField] private decimal Rpt1RoundingField;
		[OptionalField] private decimal Rpt1UnpostedBalField;
		[OptionalField] private decimal Rpt1WithholdAmtField;
		[OptionalField] private decimal Rpt2DepGainLossField;
		[OptionalField] private decimal Rpt2DepUnallocatedAmtField;
		[OptionalField] private decimal Rpt2DepositAmtField;
		[OptionalField] private decimal Rpt2DepositCreditField;
		[OptionalField] private decimal Rpt2InvoiceAmtField;
		[OptionalField] private decimal Rpt2InvoiceBalField;
		[OptionalField] private decimal Rpt2MaxValueAmtField;
		[OptionalField] private string Rpt2PayAmountsField;
		[OptionalField] private decimal Rpt2PayDiscAmtField;
		[OptionalField] private decimal Rpt2RecurBalanceField;
		[OptionalField] private decimal Rpt2RoundingField;
		[OptionalField] private decimal Rpt2UnpostedBalField;
		[OptionalField] private decimal Rpt2WithholdAmtField;
		[OptionalField] private decimal Rpt3DepGainLossField;
		[OptionalField] private decimal Rpt3DepUnallocatedAmtField;
		[OptionalField] private decimal Rpt3DepositAmtField;
		[OptionalField] private decimal Rpt3DepositCreditField;
		[OptionalField] private decimal Rpt3InvoiceAmtField;
		[OptionalField] private decimal Rpt3InvoiceBalField;
		[OptionalField] private decimal Rpt3MaxValueAmtField;
		[OptionalField] private string Rpt3PayAmountsField;
		[OptionalField] private decimal Rpt3PayDiscAmtField;
		[OptionalField] private decimal Rpt3RecurBalanceField;
		[OptionalField] private decimal Rpt3RoundingField;
		[OptionalField] private decimal Rpt3UnpostedBalField;
		[OptionalField] private decimal Rpt3WithholdAmtField;
		[OptionalField] private string SEBankRefField;
		[OptionalField] private string SalesRepListField;
		[OptionalField] private DateTime? ShipDateField;
		[OptionalField] private string SiteCodeField;
		[OptionalField] private string SoldToCustIDField;
		[OptionalField] private int SoldToCustNumField;
		[OptionalField] private string SoldToCustomerNameField;
		[OptionalField] private bool SoldToInvoiceAddressField;
		[OptionalField] private bool StartUpField;
		[OptionalField] private DateTime? SummarizationDateField;
		[OptionalField] private long SysRevIDField;
		[OptionalField] private bool THIsImmatAdjustmentField;
		[OptionalField] private DateTime? TaxPointField;
		[OptionalField] private DateTime? TaxRateDateField;
		[OptionalField] private string TaxRateGrpCodeField;
		[OptionalField] private string TaxRegionCodeField;
		[OptionalField] private string TermsCodeField;
		[OptionalField] private decimal TotFinChrgField;
		[OptionalField] private string TranDocTypeIDField;
		[OptionalField] private bool UnappliedCashField;
		[OptionalField] private decimal UnpostedBalField;
		[OptionalField] private bool UseAltBillToField;
		[OptionalField] private decimal WithholdAmtField;
		[OptionalField] private DateTime? XRefContractDateField;
		[OptionalField] private string XRefContractNumField;
		[OptionalField] private string XRefInvoiceNumField;

		#endregion

		#region Constructors

		public ARInvcAllocRow() {
		}

		#endregion

		#region Properties

		[DataMember]
		public string ARLOCID {
			get { return this.ARLOCIDField; }
			set { if (!object.ReferenceEquals(this.ARLOCIDField, value)) { this.ARLOCIDField = value; this.RaisePropertyChanged(nameof(ARLOCID)); } }
		}

		[DataMember]
		public string ARPromNoteID {
			get { return this.ARPromNoteIDField; }
			set { if (!object.ReferenceEquals(this.ARPromNoteIDField, value)) { this.ARPromNoteIDField = value; this.RaisePropertyChanged(nameof(ARPromNoteID)); } }
		}

		[DataMember]
		public decimal AdjustAmtTax {
			get { return this.AdjustAmtTaxField; }
			set { if (!this.AdjustAmtTaxField.Equals(value)) { this.AdjustAmtTaxField = value; this.RaisePropertyChanged(nameof(AdjustAmtTax)); } }
		}

		[DataMember]
		public decimal AllocAmount {
			get { return this.AllocAmountField; }
			set { if (!this.AllocAmountField.Equals(value)) { this.AllocAmountField = value; this.RaisePropertyChanged(nameof(AllocAmount)); } }
		}

		[DataMember]
		public bool AllowOverpaidInv {
			get { return this.AllowOverpaidInvField; }
			set { if (!this.AllowOverpaidInvField.Equals(value)) { this.AllowOverpaidInvField = value; this.RaisePropertyChanged(nameof(AllowOverpaidInv)); } }
		}

		[DataMember]
		public DateTime? ApplyDate {
			get { return this.ApplyDateField; }
			set { if (!this.ApplyDateField.Equals(value)) { this.ApplyDateField = value; this.RaisePropertyChanged(nameof(ApplyDate)); } }
		}

		[DataMember]
		public bool AutoPrintReady {
			get { return this.AutoPrintReadyField; }
			set { if (!this.AutoPrintReadyField.Equals(value)) { this.AutoPrintReadyField = value; this.RaisePropertyChanged(nameof(AutoPrintReady)); } }
		}

		[DataMember]
		public int BillConNum {
			get { return this.BillConNumField; }
			set { if (!this.BillConNumField.Equals(value)) { this.BillConNumField = value; this.RaisePropertyChanged(nameof(BillConNum)); } }
		}

		[DataMember]
		public bool BillToInvoiceAddress {
			get { return this.BillToInvoiceAddressField; }
			set { if (!this.BillToInvoiceAddressField.Equals(value)) { this.BillToInvoiceAddressField = value; this.RaisePropertyChanged(nameof(BillToInvoiceAddress)); } }
		}

		[DataMember]
		public DateTime? BillingDate {
			get { return this.BillingDateField; }
			set { if (!this.BillingDateField.Equals(value)) { this.BillingDateField = value; this.RaisePropertyChanged(nameof(BillingDate)); } }
		}

		[DataMember]
		public string BillingNumber {
			get { return this.BillingNumberField; }
			set { if (!object.ReferenceEquals(this.BillingNumberField, value)) { this.BillingNumberField = value; this.RaisePropertyChanged(nameof(BillingNumber)); } }
		}

		[DataMember]
		public int BitFlag {
			get { return this.BitFlagField; }
			set { if (!this.BitFlagField.Equals(value)) { this.BitFlagField = value; this.RaisePropertyChanged(nameof(BitFlag)); } }
		}

		[DataMember]
		public bool BlockedFinChrg {
			get { return this.BlockedFinChrgField; }
			set { if (!this.BlockedFinChrgField.Equals(value)) { this.BlockedFinChrgField = value; this.RaisePropertyChanged(nameof(BlockedFinChrg)); } }
		}

		[DataMember]
		public string BlockedFinChrgReason {
			get { return this.BlockedFinChrgReasonField; }
			set { if (!object.ReferenceEquals(this.BlockedFinChrgReasonField, value)) { this.BlockedFinChrgReasonField = value; this.RaisePropertyChanged(nameof(BlockedFinChrgReason)); } }
		}

		[DataMember]
		public bool BlockedRemLetters {
			get { return this.BlockedRemLettersField; }
			set { if (!this.BlockedRemLettersField.Equals(value)) { this.BlockedRemLettersField = value; this.RaisePropertyChanged(nameof(BlockedRemLetters)); } }
		}

		[DataMember]
		public string BlockedRemLettersReason {
			get { return this.BlockedRemLettersReasonField; }
			set { if (!object.ReferenceEquals(this.BlockedRemLettersReasonField, value)) { this.BlockedRemLettersReasonField = value; this.RaisePropertyChanged(nameof(BlockedRemLettersReason)); } }
		}

		[DataMember]
		public string BranchID {
			get { return this.BranchIDField; }
			set { if (!object.ReferenceEquals(this.BranchIDField, value)) { this.BranchIDField = value; this.RaisePropertyChanged(nameof(BranchID)); } }
		}

		[DataMember]
		public string CCStreetAddr {
			get { return this.CCStreetAddrField; }
			set { if (!object.ReferenceEquals(this.CCStreetAddrField, value)) { this.CCStreetAddrField = value; this.RaisePropertyChanged(nameof(CCStreetAddr)); } }
		}

		[DataMember]
		public string CCZip {
			get { return this.CCZipField; }
			set { if (!object.ReferenceEquals(this.CCZipField, value)) { this.CCZipField = value; this.RaisePropertyChanged(nameof(CCZip)); } }
		}

		[DataMember]
		public string CHISRCodeLine {
			get { return this.CHISRCodeLineField; }
			set { if (!object.ReferenceEquals(this.CHISRCodeLineField, value)) { this.CHISRCodeLineField = value; this.RaisePropertyChanged(nameof(CHISRCodeLine)); } }
		}

		[DataMember]
		public string CMReason {
			get { return this.CMReasonField; }
			set { if (!object.ReferenceEquals(this.CMReasonField, value)) { this.CMReasonField = value; this.RaisePropertyChanged(nameof(CMReason)); } }
		}

		[DataMember]
		public string CMType {
			get { return this.CMTypeField; }
			set { if (!object.ReferenceEquals(this.CMTypeField, value)) { this.CMTypeField = value; this.RaisePropertyChanged(nameof(CMType)); } }
		}

		[DataMember]
		public string CardID {
			get { return this.CardIDField; }
			set { if (!object.ReferenceEquals(this.CardIDField, value)) { this.CardIDField = value; this.RaisePropertyChanged(nameof(CardID)); } }
		}

		[DataMember]
		public string CardMemberName {
			get { return this.CardMemberNameField; }
			set { if (!object.ReferenceEquals(this.CardMemberNameField, value)) { this.CardMemberNameField = value; this.RaisePropertyChanged(nameof(CardMemberName)); } }
		}

		[DataMember]
		public string CardNumber {
			get { return this.CardNumberField; }
			set { if (!object.ReferenceEquals(this.CardNumberField, value)) { this.CardNumberField = value; this.RaisePropertyChanged(nameof(CardNumber)); } }
		}

		[DataMember]
		public string CardType {
			get { return this.CardTypeField; }
			set { if (!object.ReferenceEquals(this.CardTypeField, value)) { this.CardTypeField = value; this.RaisePropertyChanged(nameof(CardType)); } }
		}

		[DataMember]
		public string CardmemberReference {
			get { return this.CardmemberReferenceField; }
			set { if (!object.ReferenceEquals(this.CardmemberReferenceField, value)) { this.CardmemberReferenceField = value; this.RaisePropertyChanged(nameof(CardmemberReference)); } }
		}

		[DataMember]
		public decimal CashApplied {
			get { return this.CashAppliedField; }
			set { if (!this.CashAppliedField.Equals(value)) { this.CashAppliedField = value; this.RaisePropertyChanged(nameof(CashApplied)); } }
		}

		[DataMember]
		public DateTime? ChangeDate {
			get { return this.ChangeDateField; }
			set { if (!this.ChangeDateField.Equals(value)) { this.ChangeDateField = value; this.RaisePropertyChanged(nameof(ChangeDate)); } }
		}

		[DataMember]
		public int ChangeTime {
			get { return this.ChangeTimeField; }
			set { if (!this.ChangeTimeField.Equals(value)) { this.ChangeTimeField = value; this.RaisePropertyChanged(nameof(ChangeTime)); } }
		}

		[DataMember]
		public string ChangedBy {
			get { return this.ChangedByField; }
			set { if (!object.ReferenceEquals(this.ChangedByField, value)) { this.ChangedByField = value; this.RaisePropertyChanged(nameof(ChangedBy)); } }
		}

		[DataMember]
		public string CheckRef {
			get { return this.CheckRefField; }
			set { if (!object.ReferenceEquals(this.CheckRefField, value)) { this.CheckRefField = value; this.RaisePropertyChanged(nameof(CheckRef)); } }
		}

		[DataMember]
		public DateTime? ClosedDate {
			get { return this.ClosedDateField; }
			set { if (!this.ClosedDateField.Equals(value)) { this.ClosedDateField = value; this.RaisePropertyChanged(nameof(ClosedDate)); } }
		}

		[DataMember]
		public string Company {
			get { return this.CompanyField; }
			set { if (!object.ReferenceEquals(this.CompanyField, value)) { this.CompanyField = value; this.RaisePropertyChanged(nameof(Company)); } }
		}

		[DataMember]
		public bool Consolidated {
			get { return this.ConsolidatedField; }
			set { if (!this.ConsolidatedField.Equals(value)) { this.ConsolidatedField = value; this.RaisePropertyChanged(nameof(Consolidated)); } }
		}

		[DataMember]
		public DateTime? ContractDate {
			get { return this.ContractDateField; }
			set { if (!this.ContractDateField.Equals(value)) { this.ContractDateField = value; this.RaisePropertyChanged(nameof(ContractDate)); } }
		}

		[DataMember]
		public string ContractRef {
			get { return this.ContractRefField; }
			set { if (!object.ReferenceEquals(this.ContractRefField, value)) { this.ContractRefField = value; this.RaisePropertyChanged(nameof(ContractRef)); } }
		}

		[DataMember]
		public bool CopyLatestInvoice {
			get { return this.CopyLatestInvoiceField; }
			set { if (!this.CopyLatestInvoiceField.Equals(value)) { this.CopyLatestInvoiceField = value; this.RaisePropertyChanged(nameof(CopyLatestInvoice)); } }
		}

		[DataMember]
		public bool CorrectionInv {
			get { return this.CorrectionInvField; }
			set { if (!this.CorrectionInvField.Equals(value)) { this.CorrectionInvField = value; this.RaisePropertyChanged(nameof(CorrectionInv)); } }
		}

		[DataMember]
		public bool CreditMemo {
			get { return this.CreditMemoField; }
			set { if (!this.CreditMemoField.Equals(value)) { this.CreditMemoField = value; this.RaisePropertyChanged(nameof(CreditMemo)); } }
		}

		[DataMember]
		public int CurrDecGeneral {
			get { return this.CurrDecGeneralField; }
			set { if (!this.CurrDecGeneralField.Equals(value)) { this.CurrDecGeneralField = value; this.RaisePropertyChanged(nameof(CurrDecGeneral)); } }
		}

		[DataMember]
		public DateTime? CurrRateDate {
			get { return this.CurrRateDateField; }
			set { if (!this.CurrRateDateField.Equals(value)) { this.CurrRateDateField = value; this.RaisePropertyChanged(nameof(CurrRateDate)); } }
		}

		[DataMember]
		public string CurrencyCode {
			get { return this.CurrencyCodeField; }
			set { if (!object.ReferenceEquals(this.CurrencyCodeField, value)) { this.CurrencyCodeField = value; this.RaisePropertyChanged(nameof(CurrencyCode)); } }
		}

		[DataMember]
		public string CustAgentName {
			get { return this.CustAgentNameField; }
			set { if (!object.ReferenceEquals(this.CustAgentNameField, value)) { this.CustAgentNameField = value; this.RaisePropertyChanged(nameof(CustAgentName)); } }
		}

		[DataMember]
		public string CustAgentTaxRegNo {
			get { return this.CustAgentTaxRegNoField; }
			set { if (!object.ReferenceEquals(this.CustAgentTaxRegNoField, value)) { this.CustAgentTaxRegNoField = value; this.RaisePropertyChanged(nameof(CustAgentTaxRegNo)); } }
		}

		[DataMember]
		public int CustNum {
			get { return this.CustNumField; }
			set { if (!this.CustNumField.Equals(value)) { this.CustNumField = value; this.RaisePropertyChanged(nameof(CustNum)); } }
		}

		[DataMember]
		public string CustomerBTName {
			get { return this.CustomerBTNameField; }
			set { if (!object.ReferenceEquals(this.CustomerBTNameField, value)) { this.CustomerBTNameField = value; this.RaisePropertyChanged(nameof(CustomerBTName)); } }
		}

		[DataMember]
		public string CustomerCustID {
			get { return this.CustomerCustIDField; }
			set { if (!object.ReferenceEquals(this.CustomerCustIDField, value)) { this.CustomerCustIDField = value; this.RaisePropertyChanged(nameof(CustomerCustID)); } }
		}

		[DataMember]
		public string CustomerName {
			get { return this.CustomerNameField; }
			set { if (!object.ReferenceEquals(this.CustomerNameField, value)) { this.CustomerNameField = value; this.RaisePropertyChanged(nameof(CustomerName)); } }
		}

		[DataMember]
		public string CycleCode {
			get { return this.CycleCodeField; }
			set { if (!object.ReferenceEquals(this.CycleCodeField, value)) { this.CycleCodeField = value; this.RaisePropertyChanged(nameof(CycleCode)); } }
		}

		[DataMember]
		public bool CycleInactive {
			get { return this.CycleInactiveField; }
			set { if (!this.CycleInactiveField.Equals(value)) { this.CycleInactiveField = value; this.RaisePropertyChanged(nameof(CycleInactive)); } }
		}

		[DataMember]
		public string DNComments {
			get { return this.DNCommentsField; }
			set { if (!object.ReferenceEquals(this.DNCommentsField, value)) { this.DNCommentsField = value; this.RaisePropertyChanged(nameof(DNComments)); } }
		}

		[DataMember]
		public string DNCustNbr {
			get { return this.DNCustNbrField; }
			set { if (!object.ReferenceEquals(this.DNCustNbrField, value)) { this.DNCustNbrField = value; this.RaisePropertyChanged(nameof(DNCustNbr)); } }
		}

		[DataMember]
		public decimal DNPmtAmt {
			get { return this.DNPmtAmtField; }
			set { if (!this.DNPmtAmtField.Equals(value)) { this.DNPmtAmtField = value; this.RaisePropertyChanged(nameof(DNPmtAmt)); } }
		}

		[DataMember]
		public bool DebitNote {
			get { return this.DebitNoteField; }
			set { if (!this.DebitNoteField.Equals(value)) { this.DebitNoteField = value; this.RaisePropertyChanged(nameof(DebitNote)); } }
		}

		[DataMember]
		public bool Deferred {
			get { return this.DeferredField; }
			set { if (!this.DeferredField.Equals(value)) { this.DeferredField = value; this.RaisePropertyChanged(nameof(Deferred)); } }
		}

		[DataMember]
		public bool DeferredRevenue {
			get { return this.DeferredRevenueField; }
			set { if (!this.DeferredRevenueField.Equals(value)) { this.DeferredRevenueField = value; this.RaisePropertyChanged(nameof(DeferredRevenue)); } }
		}

		[DataMember]
		public decimal DepBal {
			get { return this.DepBalField; }
			set { if (!this.DepBalField.Equals(value)) { this.DepBalField = value; this.RaisePropertyChanged(nameof(DepBal)); } }
		}

		[DataMember]
		public decimal DepGainLoss {
			get { return this.DepGainLossField; }
			set { if (!this.DepGainLossField.Equals(value)) { this.DepGainLossField = value; this.RaisePropertyChanged(nameof(DepGainLoss)); } }
		}

		[DataMember]
		public decimal DepUnallocatedAmt {
			get { return this.DepUnallocatedAmtField; }
			set { if (!this.DepUnallocatedAmtField.Equals(value)) { this.DepUnallocatedAmtField = value; this.RaisePropertyChanged(nameof(DepUnallocatedAmt)); } }
		}

		[DataMember]
		public decimal DepositAmt {
			get { return this.DepositAmtField; }
			set { if (!this.DepositAmtField.Equals(value)) { this.DepositAmtField = value; this.RaisePropertyChanged(nameof(DepositAmt)); } }
		}

		[DataMember]
		public decimal DepositCredit {
			get { return this.DepositCreditField; }
			set { if (!this.DepositCreditField.Equals(value)) { this.DepositCreditField = value; this.RaisePropertyChanged(nameof(DepositCredit)); } }
		}

		[DataMember]
		public decimal Discount {
			get { return this.DiscountField; }
			set { if (!this.DiscountField.Equals(value)) { this.DiscountField = value; this.RaisePropertyChanged(nameof(Discount)); } }
		}

		[DataMember]
		public bool DiscountApplicable {
			get { return this.DiscountApplicableField; }
			set { if (!this.DiscountApplicableField.Equals(value)) { this.DiscountApplicableField = value; this.RaisePropertyChanged(nameof(DiscountApplicable)); } }
		}

		[DataMember]
		public decimal DiscountPercent {
			get { return this.DiscountPercentField; }
			set { if (!this.DiscountPercentField.Equals(value)) { this.DiscountPercentField = value; this.RaisePropertyChanged(nameof(DiscountPercent)); } }
		}

		[DataMember]
		public decimal DispBalDN {
			get { return this.DispBalDNField; }
			set { if (!this.DispBalDNField.Equals(value)) { this.DispBalDNField = value; this.RaisePropertyChanged(nameof(DispBalDN)); } }
		}

		[DataMember]
		public string DisplayCurrencyID {
			get { return this.DisplayCurrencyIDField; }
			set { if (!object.ReferenceEquals(this.DisplayCurrencyIDField, value)) { this.DisplayCurrencyIDField = value; this.RaisePropertyChanged(nameof(DisplayCurrencyID)); } }
		}

		[DataMember]
		public decimal DocDNPmtAmt {
			get { return this.DocDNPmtAmtField; }
			set { if (!this.DocDNPmtAmtField.Equals(value)) { this.DocDNPmtAmtField = value; this.RaisePropertyChanged(nameof(DocDNPmtAmt)); } }
		}

		[DataMember]
		public decimal DocDepApplied {
			get { return this.DocDepAppliedField; }
			set { if (!this.DocDepAppliedField.Equals(value)) { this.DocDepAppliedField = value; this.RaisePropertyChanged(nameof(DocDepApplied)); } }
		}

		[DataMember]
		public decimal DocDepBal {
			get { return this.DocDepBalField; }
			set { if (!this.DocDepBalField.Equals(value)) { this.DocDepBalField = value; this.RaisePropertyChanged(nameof(DocDepBal)); } }
		}

		[DataMember]
		public decimal DocDepUnallocatedAmt {
			get { return this.DocDepUnallocatedAmtField; }
			set { if (!this.DocDepUnallocatedAmtField.Equals(value)) { this.DocDepUnallocatedAmtField = value; this.RaisePropertyChanged(nameof(DocDepUnallocatedAmt)); } }
		}

		[DataMember]
		public decimal DocDepositAmt {
			get { return this.DocDepositAmtField; }
			set { if (!this.DocDepositAmtField.Equals(value)) { this.DocDepositAmtField = value; this.RaisePropertyChanged(nameof(DocDepositAmt)); } }
		}

		[DataMember]
		public decimal DocDepositCredit {
			get { return this.DocDepositCreditField; }
			set { if (!this.DocDepositCreditField.Equals(value)) { this.DocDepositCreditField = value; this.RaisePropertyChanged(nameof(DocDepositCredit)); } }
		}

		[DataMember]
		public decimal DocDispBalDN {
			get { return this.DocDispBalDNField; }
			set { if (!this.DocDispBalDNField.Equals(value)) { this.DocDispBalDNField = value; this.RaisePropertyChanged(nameof(DocDispBalDN)); } }
		}

		[DataMember]
		public decimal DocInvoiceAmt {
			get { return this.DocInvoiceAmtField; }
			set { if (!this.DocInvoiceAmtField.Equals(value)) { this.DocInvoiceAmtField = value; this.RaisePropertyChanged(nameof(DocInvoiceAmt)); } }
		}

		[DataMember]
		public decimal DocInvoiceBal {
			get { return this.DocInvoiceBalField; }
			set { if (!this.DocInvoiceBalField.Equals(value)) { this.DocInvoiceBalField = value; this.RaisePropertyChanged(nameof(DocInvoiceBal)); } }
		}

		[DataMember]
		public decimal DocMaxValueAmt {
			get { return this.DocMaxValueAmtField; }
			set { if (!this.DocMaxValueAmtField.Equals(value)) { this.DocMaxValueAmtField = value; this.RaisePropertyChanged(nameof(DocMaxValueAmt)); } }
		}

		[DataMember]
		public string DocPayAmounts {
			get { return this.DocPayAmountsField; }
			set { if (!object.ReferenceEquals(this.DocPayAmountsField, value)) { this.DocPayAmountsField = value; this.RaisePropertyChanged(nameof(DocPayAmounts)); } }
		}

		[DataMember]
		public decimal DocPayDiscAmt {
			get { return this.DocPayDiscAmtField; }
			set { if (!this.DocPayDiscAmtField.Equals(value)) { this.DocPayDiscAmtField = value; this.RaisePropertyChanged(nameof(DocPayDiscAmt)); } }
		}

		[DataMember]
		public decimal DocRecurBalance {
			get { return this.DocRecurBalanceField; }
			set { if (!this.DocRecurBalanceField.Equals(value)) { this.DocRecurBalanceField = value; this.RaisePropertyChanged(nameof(DocRecurBalance)); } }
		}

		[DataMember]
		public decimal DocRounding {
			get { return this.DocRoundingField; }
			set { if (!this.DocRoundingField.Equals(value)) { this.DocRoundingField = value; this.RaisePropertyChanged(nameof(DocRounding)); } }
		}

		[DataMember]
		public decimal DocTotalDN {
			get { return this.DocTotalDNField; }
			set { if (!this.DocTotalDNField.Equals(value)) { this.DocTotalDNField = value; this.RaisePropertyChanged(nameof(DocTotalDN)); } }
		}

		[DataMember]
		public decimal DocUnpostedBal {
			get { return this.DocUnpostedBalField; }
			set { if (!this.DocUnpostedBalField.Equals(value)) { this.DocUnpostedBalField = value; this.RaisePropertyChanged(nameof(DocUnpostedBal)); } }
		}

		[DataMember]
		public decimal DocWithholdAmt {
			get { return this.DocWithholdAmtField; }
			set { if (!this.DocWithholdAmtField.Equals(value)) { this.DocWithholdAmtField = value; this.RaisePropertyChanged(nameof(DocWithholdAmt)); } }
		}

		[DataMember]
		public bool DocumentPrinted {
			get { return this.DocumentPrintedField; }
			set { if (!this.DocumentPrintedField.Equals(value)) { this.DocumentPrintedField = value; this.RaisePropertyChanged(nameof(DocumentPrinted)); } }
		}

		[DataMember]
		public decimal DspDepBal {
			get { return this.DspDepBalField; }
			set { if (!this.DspDepBalField.Equals(value)) { this.DspDepBalField = value; this.RaisePropertyChanged(nameof(DspDepBal)); } }
		}

		[DataMember]
		public decimal DspDocDepBal {
			get { return this.DspDocDepBalField; }
			set { if (!this.DspDocDepBalField.Equals(value)) { this.DspDocDepBalField = value; this.RaisePropertyChanged(nameof(DspDocDepBal)); } }
		}

		[DataMember]
		public decimal DspDocInvoiceAmt {
			get { return this.DspDocInvoiceAmtField; }
			set { if (!this.DspDocInvoiceAmtField.Equals(value)) { this.DspDocInvoiceAmtField = value; this.RaisePropertyChanged(nameof(DspDocInvoiceAmt)); } }
		}

		[DataMember]
		public decimal DspDocInvoiceBal {
			get { return this.DspDocInvoiceBalField; }
			set { if (!this.DspDocInvoiceBalField.Equals(value)) { this.DspDocInvoiceBalField = value; this.RaisePropertyChanged(nameof(DspDocInvoiceBal)); } }
		}

		[DataMember]
		public decimal DspInvoiceAmt {
			get { return this.DspInvoiceAmtField; }
			set { if (!this.DspInvoiceAmtField.Equals(value)) { this.DspInvoiceAmtField = value; this.RaisePropertyChanged(nameof(DspInvoiceAmt)); } }
		}

		[DataMember]
		public decimal DspInvoiceBal {
			get { return this.DspInvoiceBalField; }
			set { if (!this.DspInvoiceBalField.Equals(value)) { this.DspInvoiceBalField = value; this.RaisePropertyChanged(nameof(DspInvoiceBal)); } }
		}

		[DataMember]
		public DateTime? DueDate {
			get { return this.DueDateField; }
			set { if (!this.DueDateField.Equals(value)) { this.DueDateField = value; this.RaisePropertyChanged(nameof(DueDate)); } }
		}

		[DataMember]
		public int Duration {
			get { return this.DurationField; }
			set { if (!this.DurationField.Equals(value)) { this.DurationField = value; this.RaisePropertyChanged(nameof(Duration)); } }
		}

		[DataMember]
		public bool EDIReady {
			get { return this.EDIReadyField; }
			set { if (!this.EDIReadyField.Equals(value)) { this.EDIReadyField = value; this.RaisePropertyChanged(nameof(EDIReady)); } }
		}

		[DataMember]
		public bool ERSInvoice {
			get { return this.ERSInvoiceField; }
			set { if (!this.ERSInvoiceField.Equals(value)) { this.ERSInvoiceField = value; this.RaisePropertyChanged(nameof(ERSInvoice)); } }
		}

		[DataMember]
		public DateTime? EndDate {
			get { return this.EndDateField; }
			set { if (!this.EndDateField.Equals(value)) { this.EndDateField = value; this.RaisePropertyChanged(nameof(EndDate)); } }
		}

		[DataMember]
		public string EntryPerson {
			get { return this.EntryPersonField; }
			set { if (!object.ReferenceEquals(this.EntryPersonField, value)) { this.EntryPersonField = value; this.RaisePropertyChanged(nameof(EntryPerson)); } }
		}

		[DataMember]
		public decimal ExchangeRate {
			get { return this.ExchangeRateField; }
			set { if (!this.ExchangeRateField.Equals(value)) { this.ExchangeRateField = value; this.RaisePropertyChanged(nameof(ExchangeRate)); } }
		}

		[DataMember]
		public bool Excluded {
			get { return this.ExcludedField; }
			set { if (!this.ExcludedField.Equals(value)) { this.ExcludedField = value; this.RaisePropertyChanged(nameof(Excluded)); } }
		}

		[DataMember]
		public int ExpirationMonth {
			get { return this.ExpirationMonthField; }
			set { if (!this.ExpirationMonthField.Equals(value)) { this.ExpirationMonthField = value; this.RaisePropertyChanged(nameof(ExpirationMonth)); } }
		}

		[DataMember]
		public int ExpirationYear {
			get { return this.ExpirationYearField; }
			set { if (!this.ExpirationYearField.Equals(value)) { this.ExpirationYearField = value; this.RaisePropertyChanged(nameof(ExpirationYear)); } }
		}

		[DataMember]
		public string ExportReportNo {
			get { return this.ExportReportNoField; }
			set { if (!object.ReferenceEquals(this.ExportReportNoField, value)) { this.ExportReportNoField = value; this.RaisePropertyChanged(nameof(ExportReportNo)); } }
		}

		[DataMember]
		public string ExportType {
			get { return this.ExportTypeField; }
			set { if (!object.ReferenceEquals(this.ExportTypeField, value)) { this.ExportTypeField = value; this.RaisePropertyChanged(nameof(ExportType)); } }
		}

		[DataMember]
		public string ExternalID {
			get { return this.ExternalIDField; }
			set { if (!object.ReferenceEquals(this.ExternalIDField, value)) { this.ExternalIDField = value; this.RaisePropertyChanged(nameof(ExternalID)); } }
		}

		[DataMember]
		public string FOB {
			get { return this.FOBField; }
			set { if (!object.ReferenceEquals(this.FOBField, value)) { this.FOBField = value; this.RaisePropertyChanged(nameof(FOB)); } }
		}

		[DataMember]
		public string FiscalCalendarID {
			get { return this.FiscalCalendarIDField; }
			set { if (!object.ReferenceEquals(this.FiscalCalendarIDField, value)) { this.FiscalCalendarIDField = value; this.RaisePropertyChanged(nameof(FiscalCalendarID)); } }
		}

		[DataMember]
		public int FiscalPeriod {
			get { return this.FiscalPeriodField; }
			set { if (!this.FiscalPeriodField.Equals(value)) { this.FiscalPeriodField = value; this.RaisePropertyChanged(nameof(FiscalPeriod)); } }
		}

		[DataMember]
		public int FiscalYear {
			get { return this.FiscalYearField; }
			set { if (!this.FiscalYearField.Equals(value)) { this.FiscalYearField = value; this.RaisePropertyChanged(nameof(FiscalYear)); } }
		}

		[DataMember]
		public string FiscalYearSuffix {
			get { return this.FiscalYearSuffixField; }
			set { if (!object.ReferenceEquals(this.FiscalYearSuffixField, value)) { this.FiscalYearSuffixField = value; this.RaisePropertyChanged(nameof(FiscalYearSuffix)); } }
		}

		[DataMember]
		public bool GLPosted {
			get { return this.GLPostedField; }
			set { if (!this.GLPostedField.Equals(value)) { this.GLPostedField = value; this.RaisePropertyChanged(nameof(GLPosted)); } }
		}

		[DataMember]
		public DateTime? GUIDateOfExport {
			get { return this.GUIDateOfExportField; }
			set { if (!this.GUIDateOfExportField.Equals(value)) { this.GUIDateOfExportField = value; this.RaisePropertyChanged(nameof(GUIDateOfExport)); } }
		}

		[DataMember]
		public string GUIDeductCode {
			get { return this.GUIDeductCodeField; }
			set { if (!object.ReferenceEquals(this.GUIDeductCodeField, value)) { this.GUIDeductCodeField = value; this.RaisePropertyChanged(nameof(GUIDeductCode)); } }
		}

		[DataMember]
		public string GUIExportBillNumber {
			get { return this.GUIExportBillNumberField; }
			set { if (!object.ReferenceEquals(this.GUIExportBillNumberField, value)) { this.GUIExportBillNumberField = value; this.RaisePropertyChanged(nameof(GUIExportBillNumber)); } }
		}

		[DataMember]
		public string GUIExportBillType {
			get { return this.GUIExportBillTypeField; }
			set { if (!object.ReferenceEquals(this.GUIExportBillTypeField, value)) { this.GUIExportBillTypeField = value; this.RaisePropertyChanged(nameof(GUIExportBillType)); } }
		}

		[DataMember]
		public string GUIExportMark {
			get { return this.GUIExportMarkField; }
			set { if (!object.ReferenceEquals(this.GUIExportMarkField, value)) { this.GUIExportMarkField = value; this.RaisePropertyChanged(nameof(GUIExportMark)); } }
		}

		[DataMember]
		public string GUIExportType {
			get { return this.GUIExportTypeField; }
			set { if (!object.ReferenceEquals(this.GUIExportTypeField, value)) { this.GUIExportTypeField = value; this.RaisePropertyChanged(nameof(GUIExportType)); } }
		}

		[DataMember]
		public string GUIFormatCode {
			get { return this.GUIFormatCodeField; }
			set { if (!object.ReferenceEquals(this.GUIFormatCodeField, value)) { this.GUIFormatCodeField = value; this.RaisePropertyChanged(nameof(GUIFormatCode)); } }
		}

		[DataMember]
		public string GUITaxTypeCode {
			get { return this.GUITaxTypeCodeField; }
			set { if (!object.ReferenceEquals(this.GUITaxTypeCodeField, value)) { this.GUITaxTypeCodeField = value; this.RaisePropertyChanged(nameof(GUITaxTypeCode)); } }
		}

		[DataMember]
		public string GroupID {
			get { return this.GroupIDField; }
			set { if (!object.ReferenceEquals(this.GroupIDField, value)) { this.GroupIDField = value; this.RaisePropertyChanged(nameof(GroupID)); } }
		}

		[DataMember]
		public int HeadNum {
			get { return this.HeadNumField; }
			set { if (!this.HeadNumField.Equals(value)) { this.HeadNumField = value; this.RaisePropertyChanged(nameof(HeadNum)); } }
		}

		[DataMember]
		public bool HoldInvoice {
			get { return this.HoldInvoiceField; }
			set { if (!this.HoldInvoiceField.Equals(value)) { this.HoldInvoiceField = value; this.RaisePropertyChanged(nameof(HoldInvoice)); } }
		}

		[DataMember]
		public bool InPrice {
			get { return this.InPriceField; }
			set { if (!this.InPriceField.Equals(value)) { this.InPriceField = value; this.RaisePropertyChanged(nameof(InPrice)); } }
		}

		[DataMember]
		public int InstanceNum {
			get { return this.InstanceNumField; }
			set { if (!this.InstanceNumField.Equals(value)) { this.InstanceNumField = value; this.RaisePropertyChanged(nameof(InstanceNum)); } }
		}

		[DataMember]
		public bool InvcNegBal {
			get { return this.InvcNegBalField; }
			set { if (!this.InvcNegBalField.Equals(value)) { this.InvcNegBalField = value; this.RaisePropertyChanged(nameof(InvcNegBal)); } }
		}

		[DataMember]
		public bool InvcSelected {
			get { return this.InvcSelectedField; }
			set { if (!this.InvcSelectedField.Equals(value)) { this.InvcSelectedField = value; this.RaisePropertyChanged(nameof(InvcSelected)); } }
		}

		[DataMember]
		public decimal InvoiceAmt {
			get { return this.InvoiceAmtField; }
			set { if (!this.InvoiceAmtField.Equals(value)) { this.InvoiceAmtField = value; this.RaisePropertyChanged(nameof(InvoiceAmt)); } }
		}

		[DataMember]
		public decimal InvoiceBal {
			get { return this.InvoiceBalField; }
			set { if (!this.InvoiceBalField.Equals(value)) { this.InvoiceBalField = value; this.RaisePropertyChanged(nameof(InvoiceBal)); } }
		}

		[DataMember]
		public string InvoiceComment {
			get { return this.InvoiceCommentField; }
			set { if (!object.ReferenceEquals(this.InvoiceCommentField, value)) { this.InvoiceCommentField = value; this.RaisePropertyChanged(nameof(InvoiceComment)); } }
		}

		[DataMember]
		public DateTime? InvoiceDate {
			get { return this.InvoiceDateField; }
			set { if (!this.InvoiceDateField.Equals(value)) { this.InvoiceDateField = value; this.RaisePropertyChanged(nameof(InvoiceDate)); } }
		}

		[DataMember]
		public bool InvoiceHeld {
			get { return this.InvoiceHeldField; }
			set { if (!this.InvoiceHeldField.Equals(value)) { this.InvoiceHeldField = value; this.RaisePropertyChanged(nameof(InvoiceHeld)); } }
		}

		[DataMember]
		public int InvoiceNum {
			get { return this.InvoiceNumField; }
			set { if (!this.InvoiceNumField.Equals(value)) { this.InvoiceNumField = value; this.RaisePropertyChanged(nameof(InvoiceNum)); } }
		}

		[DataMember]
		public string InvoiceNumList {
			get { return this.InvoiceNumListField; }
			set { if (!object.ReferenceEquals(this.InvoiceNumListField, value)) { this.InvoiceNumListField = value; this.RaisePropertyChanged(nameof(InvoiceNumList)); } }
		}

		[DataMember]
		public int InvoiceRef {
			get { return this.InvoiceRefField; }
			set { if (!this.InvoiceRefField.Equals(value)) { this.InvoiceRefField = value; this.RaisePropertyChanged(nameof(InvoiceRef)); } }
		}

		[DataMember]
		public string InvoiceSuffix {
			get { return this.InvoiceSuffixField; }
			set { if (!object.ReferenceEquals(this.InvoiceSuffixField, value)) { this.InvoiceSuffixField = value; this.RaisePropertyChanged(nameof(InvoiceSuffix)); } }
		}

		[DataMember]
		public string InvoiceType {
			get { return this.InvoiceTypeField; }
			set { if (!object.ReferenceEquals(this.InvoiceTypeField, value)) { this.InvoiceTypeField = value; this.RaisePropertyChanged(nameof(InvoiceType)); } }
		}

		[DataMember]
		public bool IsAddedToGTI {
			get { return this.IsAddedToGTIField; }
			set { if (!this.IsAddedToGTIField.Equals(value)) { this.IsAddedToGTIField = value; this.RaisePropertyChanged(nameof(IsAddedToGTI)); } }
		}

		[DataMember]
		public bool IsDiscountforCreditM {
			get { return this.IsDiscountforCreditMField; }
			set { if (!this.IsDiscountforCreditMField.Equals(value)) { this.IsDiscountforCreditMField = value; this.RaisePropertyChanged(nameof(IsDiscountforCreditM)); } }
		}

		[DataMember]
		public bool IsRecurring {
			get { return this.IsRecurringField; }
			set { if (!this.IsRecurringField.Equals(value)) { this.IsRecurringField = value; this.RaisePropertyChanged(nameof(IsRecurring)); } }
		}

		[DataMember]
		public string JournalCode {
			get { return this.JournalCodeField; }
			set { if (!object.ReferenceEquals(this.JournalCodeField, value)) { this.JournalCodeField = value; this.RaisePropertyChanged(nameof(JournalCode)); } }
		}

		[DataMember]
		public int JournalNum {
			get { return this.JournalNumField; }
			set { if (!this.JournalNumField.Equals(value)) { this.JournalNumField = value; this.RaisePropertyChanged(nameof(JournalNum)); } }
		}

		[DataMember]
		public DateTime? LastChrgCalcDate {
			get { return this.LastChrgCalcDateField; }
			set { if (!this.LastChrgCalcDateField.Equals(value)) { this.LastChrgCalcDateField = value; this.RaisePropertyChanged(nameof(LastChrgCalcDate)); } }
		}

		[DataMember]
		public DateTime? LastDate {
			get { return this.LastDateField; }
			set { if (!this.LastDateField.Equals(value)) { this.LastDateField = value; this.RaisePropertyChanged(nameof(LastDate)); } }
		}

		[DataMember]
		public string LegalNumber {
			get { return this.LegalNumberField; }
			set { if (!object.ReferenceEquals(this.LegalNumberField, value)) { this.LegalNumberField = value; this.RaisePropertyChanged(nameof(LegalNumber)); } }
		}

		[DataMember]
		public string LineType {
			get { return this.LineTypeField; }
			set { if (!object.ReferenceEquals(this.LineTypeField, value)) { this.LineTypeField = value; this.RaisePropertyChanged(nameof(LineType)); } }
		}

		[DataMember]
		public bool LockRate {
			get { return this.LockRateField; }
			set { if (!this.LockRateField.Equals(value)) { this.LockRateField = value; this.RaisePropertyChanged(nameof(LockRate)); } }
		}

		[DataMember]
		public bool LockTaxRate {
			get { return this.LockTaxRateField; }
			set { if (!this.LockTaxRateField.Equals(value)) { this.LockTaxRateField = value; this.RaisePropertyChanged(nameof(LockTaxRate)); } }
		}

		[DataMember]
		public bool MainSite {
			get { return this.MainSiteField; }
			set { if (!this.MainSiteField.Equals(value)) { this.MainSiteField = value; this.RaisePropertyChanged(nameof(MainSite)); } }
		}

		[DataMember]
		public decimal MaxValueAmt {
			get { return this.MaxValueAmtField; }
			set { if (!this.MaxValueAmtField.Equals(value)) { this.MaxValueAmtField = value; this.RaisePropertyChanged(nameof(MaxValueAmt)); } }
		}

		[DataMember]
		public DateTime? NextDiscDate {
			get { return this.NextDiscDateField; }
			set { if (!this.NextDiscDateField.Equals(value)) { this.NextDiscDateField = value; this.RaisePropertyChanged(nameof(NextDiscDate)); } }
		}

		[DataMember]
		public bool OpenInvoice {
			get { return this.OpenInvoiceField; }
			set { if (!this.OpenInvoiceField.Equals(value)) { this.OpenInvoiceField = value; this.RaisePropertyChanged(nameof(OpenInvoice)); } }
		}

		[DataMember]
		public int OrderNum {
			get { return this.OrderNumField; }
			set { if (!this.OrderNumField.Equals(value)) { this.OrderNumField = value; this.RaisePropertyChanged(nameof(OrderNum)); } }
		}

		[DataMember]
		public DateTime? OrigDueDate {
			get { return this.OrigDueDateField; }
			set { if (!this.OrigDueDateField.Equals(value)) { this.OrigDueDateField = value; this.RaisePropertyChanged(nameof(OrigDueDate)); } }
		}

		[DataMember]
		public string OurBank {
			get { return this.OurBankField; }
			set { if (!object.ReferenceEquals(this.OurBankField, value)) { this.OurBankField = value; this.RaisePropertyChanged(nameof(OurBank)); } }
		}

		[DataMember]
		public bool OverrideEndDate {
			get { return this.OverrideEndDateField; }
			set { if (!this.OverrideEndDateField.Equals(value)) { this.OverrideEndDateField = value; this.RaisePropertyChanged(nameof(OverrideEndDate)); } }
		}

		[DataMember]
		public bool OvrDefTaxDate {
			get { return this.OvrDefTaxDateField; }
			set { if (!this.OvrDefTaxDateField.Equals(value)) { this.OvrDefTaxDateField = value; this.RaisePropertyChanged(nameof(OvrDefTaxDate)); } }
		}

		[DataMember]
		public string PBProjectID {
			get { return this.PBProjectIDField; }
			set { if (!object.ReferenceEquals(this.PBProjectIDField, value)) { this.PBProjectIDField = value; this.RaisePropertyChanged(nameof(PBProjectID)); } }
		}

		[DataMember]
		public string PIPayment {
			get { return this.PIPaymentField; }
			set { if (!object.ReferenceEquals(this.PIPaymentField, value)) { this.PIPaymentField = value; this.RaisePropertyChanged(nameof(PIPayment)); } }
		}

		[DataMember]
		public int PMUID {
			get { return this.PMUIDField; }
			set { if (!this.PMUIDField.Equals(value)) { this.PMUIDField = value; this.RaisePropertyChanged(nameof(PMUID)); } }
		}

		[DataMember]
		public string PONum {
			get { return this.PONumField; }
			set { if (!object.ReferenceEquals(this.PONumField, value)) { this.PONumField = value; this.RaisePropertyChanged(nameof(PONum)); } }
		}

		[DataMember]
		public int PackSlipNum {
			get { return this.PackSlipNumField; }
			set { if (!this.PackSlipNumField.Equals(value)) { this.PackSlipNumField = value; this.RaisePropertyChanged(nameof(PackSlipNum)); } }
		}

		[DataMember]
		public string PayAmounts {
			get { return this.PayAmountsField; }
			set { if (!object.ReferenceEquals(this.PayAmountsField, value)) { this.PayAmountsField = value; this.RaisePropertyChanged(nameof(PayAmounts)); } }
		}

		[DataMember]
		public string PayDates {
			get { return this.PayDatesField; }
			set { if (!object.ReferenceEquals(this.PayDatesField, value)) { this.PayDatesField = value; this.RaisePropertyChanged(nameof(PayDates)); } }
		}

		[DataMember]
		public decimal PayDiscAmt {
			get { return this.PayDiscAmtField; }
			set { if (!this.PayDiscAmtField.Equals(value)) { this.PayDiscAmtField = value; this.RaisePropertyChanged(nameof(PayDiscAmt)); } }
		}

		[DataMember]
		public DateTime? PayDiscDate {
			get { return this.PayDiscDateField; }
			set { if (!this.PayDiscDateField.Equals(value)) { this.PayDiscDateField = value; this.RaisePropertyChanged(nameof(PayDiscDate)); } }
		}

		[DataMember]
		public string PayDiscDays {
			get { return this.PayDiscDaysField; }
			set { if (!object.ReferenceEquals(this.PayDiscDaysField, value)) { this.PayDiscDaysField = value; this.RaisePropertyChanged(nameof(PayDiscDays)); } }
		}

		[DataMember]
		public bool PayDiscPartPay {
			get { return this.PayDiscPartPayField; }
			set { if (!this.PayDiscPartPayField.Equals(value)) { this.PayDiscPartPayField = value; this.RaisePropertyChanged(nameof(PayDiscPartPay)); } }
		}

		[DataMember]
		public string PayDiscPer {
			get { return this.PayDiscPerField; }
			set { if (!object.ReferenceEquals(this.PayDiscPerField, value)) { this.PayDiscPerField = value; this.RaisePropertyChanged(nameof(PayDiscPer)); } }
		}

		[DataMember]
		public string Plant {
			get { return this.PlantField; }
			set { if (!object.ReferenceEquals(this.PlantField, value)) { this.PlantField = value; this.RaisePropertyChanged(nameof(Plant)); } }
		}

		[DataMember]
		public bool Posted {
			get { return this.PostedField; }
			set { if (!this.PostedField.Equals(value)) { this.PostedField = value; this.RaisePropertyChanged(nameof(Posted)); } }
		}

		[DataMember]
		public string ProcessCard {
			get { return this.ProcessCardField; }
			set { if (!object.ReferenceEquals(this.ProcessCardField, value)) { this.ProcessCardField = value; this.RaisePropertyChanged(nameof(ProcessCard)); } }
		}

		[DataMember]
		public int RMANum {
			get { return this.RMANumField; }
			set { if (!this.RMANumField.Equals(value)) { this.RMANumField = value; this.RaisePropertyChanged(nameof(RMANum)); } }
		}

		[DataMember]
		public string RateGrpCode {
			get { return this.RateGrpCodeField; }
			set { if (!object.ReferenceEquals(this.RateGrpCodeField, value)) { this.RateGrpCodeField = value; this.RaisePropertyChanged(nameof(RateGrpCode)); } }
		}

		[DataMember]
		public bool ReadyToBill {
			get { return this.ReadyToBillField; }
			set { if (!this.ReadyToBillField.Equals(value)) { this.ReadyToBillField = value; this.RaisePropertyChanged(nameof(ReadyToBill)); } }
		}

		[DataMember]
		public bool ReadyToCalc {
			get { return this.ReadyToCalcField; }
			set { if (!this.ReadyToCalcField.Equals(value)) { this.ReadyToCalcField = value; this.RaisePropertyChanged(nameof(ReadyToCalc)); } }
		}

		[DataMember]
		public string RealEstateNo {
			get { return this.RealEstateNoField; }
			set { if (!object.ReferenceEquals(this.RealEstateNoField, value)) { this.RealEstateNoField = value; this.RaisePropertyChanged(nameof(RealEstateNo)); } }
		}

		[DataMember]
		public bool RecalcBeforePost {
			get { return this.RecalcBeforePostField; }
			set { if (!this.RecalcBeforePostField.Equals(value)) { this.RecalcBeforePostField = value; this.RaisePropertyChanged(nameof(RecalcBeforePost)); } }
		}

		[DataMember]
		public decimal RecurBalance {
			get { return this.RecurBalanceField; }
			set { if (!this.RecurBalanceField.Equals(value)) { this.RecurBalanceField = value; this.RaisePropertyChanged(nameof(RecurBalance)); } }
		}

		[DataMember]
		public bool RecurSource {
			get { return this.RecurSourceField; }
			set { if (!this.RecurSourceField.Equals(value)) { this.RecurSourceField = value; this.RaisePropertyChanged(nameof(RecurSource)); } }
		}

		[DataMember]
		public string RecurringState {
			get { return this.RecurringStateField; }
			set { if (!object.ReferenceEquals(this.RecurringStateField, value)) { this.RecurringStateField = value; this.RaisePropertyChanged(nameof(RecurringState)); } }
		}

		[DataMember]
		public int RefCancelled {
			get { return this.RefCancelledField; }
			set { if (!this.RefCancelledField.Equals(value)) { this.RefCancelledField = value; this.RaisePropertyChanged(nameof(RefCancelled)); } }
		}

		[DataMember]
		public int RefCancelledBy {
			get { return this.RefCancelledByField; }
			set { if (!this.RefCancelledByField.Equals(value)) { this.RefCancelledByField = value; this.RaisePropertyChanged(nameof(RefCancelledBy)); } }
		}

		[DataMember]
		public decimal RepComm1 {
			get { return this.RepComm1Field; }
			set { if (!this.RepComm1Field.Equals(value)) { this.RepComm1Field = value; this.RaisePropertyChanged(nameof(RepComm1)); } }
		}

		[DataMember]
		public decimal RepComm2 {
			get { return this.RepComm2Field; }
			set { if (!this.RepComm2Field.Equals(value)) { this.RepComm2Field = value; this.RaisePropertyChanged(nameof(RepComm2)); } }
		}

		[DataMember]
		public decimal RepComm3 {
			get { return this.RepComm3Field; }
			set { if (!this.RepComm3Field.Equals(value)) { this.RepComm3Field = value; this.RaisePropertyChanged(nameof(RepComm3)); } }
		}

		[DataMember]
		public decimal RepComm4 {
			get { return this.RepComm4Field; }
			set { if (!this.RepComm4Field.Equals(value)) { this.RepComm4Field = value; this.RaisePropertyChanged(nameof(RepComm4)); } }
		}

		[DataMember]
		public decimal RepComm5 {
			get { return this.RepComm5Field; }
			set { if (!this.RepComm5Field.Equals(value)) { this.RepComm5Field = value; this.RaisePropertyChanged(nameof(RepComm5)); } }
		}

		[DataMember]
		public decimal RepRate1 {
			get { return this.RepRate1Field; }
			set { if (!this.RepRate1Field.Equals(value)) { this.RepRate1Field = value; this.RaisePropertyChanged(nameof(RepRate1)); } }
		}

		[DataMember]
		public decimal RepRate2 {
			get { return this.RepRate2Field; }
			set { if (!this.RepRate2Field.Equals(value)) { this.RepRate2Field = value; this.RaisePropertyChanged(nameof(RepRate2)); } }
		}

		[DataMember]
		public decimal RepRate3 {
			get { return this.RepRate3Field; }
			set { if (!this.RepRate3Field.Equals(value)) { this.RepRate3Field = value; this.RaisePropertyChanged(nameof(RepRate3)); } }
		}

		[DataMember]
		public decimal RepRate4 {
			get { return this.RepRate4Field; }
			set { if (!this.RepRate4Field.Equals(value)) { this.RepRate4Field = value; this.RaisePropertyChanged(nameof(RepRate4)); } }
		}

		[DataMember]
		public decimal RepRate5 {
			get { return this.RepRate5Field; }
			set { if (!this.RepRate5Field.Equals(value)) { this.RepRate5Field = value; this.RaisePropertyChanged(nameof(RepRate5)); } }
		}

		[DataMember]
		public decimal RepSales1 {
			get { return this.RepSales1Field; }
			set { if (!this.RepSales1Field.Equals(value)) { this.RepSales1Field = value; this.RaisePropertyChanged(nameof(RepSales1)); } }
		}

		[DataMember]
		public decimal RepSales2 {
			get { return this.RepSales2Field; }
			set { if (!this.RepSales2Field.Equals(value)) { this.RepSales2Field = value; this.RaisePropertyChanged(nameof(RepSales2)); } }
		}

		[DataMember]
		public decimal RepSales3 {
			get { return this.RepSales3Field; }
			set { if (!this.RepSales3Field.Equals(value)) { this.RepSales3Field = value; this.RaisePropertyChanged(nameof(RepSales3)); } }
		}

		[DataMember]
		public decimal RepSales4 {
			get { return this.RepSales4Field; }
			set { if (!this.RepSales4Field.Equals(value)) { this.RepSales4Field = value; this.RaisePropertyChanged(nameof(RepSales4)); } }
		}

		[DataMember]
		public decimal RepSales5 {
			get { return this.RepSales5Field; }
			set { if (!this.RepSales5Field.Equals(value)) { this.RepSales5Field = value; this.RaisePropertyChanged(nameof(RepSales5)); } }
		}

		[DataMember]
		public int RepSplit1 {
			get { return this.RepSplit1Field; }
			set { if (!this.RepSplit1Field.Equals(value)) { this.RepSplit1Field = value; this.RaisePropertyChanged(nameof(RepSplit1)); } }
		}

		[DataMember]
		public int RepSplit2 {
			get { return this.RepSplit2Field; }
			set { if (!this.RepSplit2Field.Equals(value)) { this.RepSplit2Field = value; this.RaisePropertyChanged(nameof(RepSplit2)); } }
		}

		[DataMember]
		public int RepSplit3 {
			get { return this.RepSplit3Field; }
			set { if (!this.RepSplit3Field.Equals(value)) { this.RepSplit3Field = value; this.RaisePropertyChanged(nameof(RepSplit3)); } }
		}

		[DataMember]
		public int RepSplit4 {
			get { return this.RepSplit4Field; }
			set { if (!this.RepSplit4Field.Equals(value)) { this.RepSplit4Field = value; this.RaisePropertyChanged(nameof(RepSplit4)); } }
		}

		[DataMember]
		public int RepSplit5 {
			get { return this.RepSplit5Field; }
			set { if (!this.RepSplit5Field.Equals(value)) { this.RepSplit5Field = value; this.RaisePropertyChanged(nameof(RepSplit5)); } }
		}

		[DataMember]
		public string RetInvoiceNum {
			get { return this.RetInvoiceNumField; }
			set { if (!object.ReferenceEquals(this.RetInvoiceNumField, value)) { this.RetInvoiceNumField = value; this.RaisePropertyChanged(nameof(RetInvoiceNum)); } }
		}

		[DataMember]
		public decimal ReversalDocAmount {
			get { return this.ReversalDocAmountField; }
			set { if (!this.ReversalDocAmountField.Equals(value)) { this.ReversalDocAmountField = value; this.RaisePropertyChanged(nameof(ReversalDocAmount)); } }
		}

		[DataMember]
		public decimal Rounding {
			get { return this.RoundingField; }
			set { if (!this.RoundingField.Equals(value)) { this.RoundingField = value; this.RaisePropertyChanged(nameof(Rounding)); } }
		}

		[DataMember]
		public decimal Rpt1DepGainLoss {
			get { return this.Rpt1DepGainLossField; }
			set { if (!this.Rpt1DepGainLossField.Equals(value)) { this.Rpt1DepGainLossField = value; this.RaisePropertyChanged(nameof(Rpt1DepGainLoss)); } }
		}

		[DataMember]
		public decimal Rpt1DepUnallocatedAmt {
			get { return this.Rpt1DepUnallocatedAmtField; }
			set { if (!this.Rpt1DepUnallocatedAmtField.Equals(value)) { this.Rpt1DepUnallocatedAmtField = value; this.RaisePropertyChanged(nameof(Rpt1DepUnallocatedAmt)); } }
		}

		[DataMember]
		public decimal Rpt1DepositAmt {
			get { return this.Rpt1DepositAmtField; }
			set { if (!this.Rpt1DepositAmtField.Equals(value)) { this.Rpt1DepositAmtField = value; this.RaisePropertyChanged(nameof(Rpt1DepositAmt)); } }
		}

		[DataMember]
		public decimal Rpt1DepositCredit {
			get { return this.Rpt1DepositCreditField; }
			set { if (!this.Rpt1DepositCreditField.Equals(value)) { this.Rpt1DepositCreditField = value; this.RaisePropertyChanged(nameof(Rpt1DepositCredit)); } }
		}

		[DataMember]
		public decimal Rpt1InvoiceAmt {
			get { return this.Rpt1InvoiceAmtField; }
			set { if (!this.Rpt1InvoiceAmtField.Equals(value)) { this.Rpt1InvoiceAmtField = value; this.RaisePropertyChanged(nameof(Rpt1InvoiceAmt)); } }
		}

		[DataMember]
		public decimal Rpt1InvoiceBal {
			get { return this.Rpt1InvoiceBalField; }
			set { if (!this.Rpt1InvoiceBalField.Equals(value)) { this.Rpt1InvoiceBalField = value; this.RaisePropertyChanged(nameof(Rpt1InvoiceBal)); } }
		}

		[DataMember]
		public decimal Rpt1MaxValueAmt {
			get { return this.Rpt1MaxValueAmtField; }
			set { if (!this.Rpt1MaxValueAmtField.Equals(value)) { this.Rpt1MaxValueAmtField = value; this.RaisePropertyChanged(nameof(Rpt1MaxValueAmt)); } }
		}

		[DataMember]
		public string Rpt1PayAmounts {
			get { return this.Rpt1PayAmountsField; }
			set { if (!object.ReferenceEquals(this.Rpt1PayAmountsField, value)) { this.Rpt1PayAmountsField = value; this.RaisePropertyChanged(nameof(Rpt1PayAmounts)); } }
		}

		[DataMember]
		public decimal Rpt1PayDiscAmt {
			get { return this.Rpt1PayDiscAmtField; }
			set { if (!this.Rpt1PayDiscAmtField.Equals(value)) { this.Rpt1PayDiscAmtField = value; this.RaisePropertyChanged(nameof(Rpt1PayDiscAmt)); } }
		}

		[DataMember]
		public decimal Rpt1RecurBalance {
			get { return this.Rpt1RecurBalanceField; }
			set { if (!this.Rpt1RecurBalanceField.Equals(value)) { this.Rpt1RecurBalanceField = value; this.RaisePropertyChanged(nameof(Rpt1RecurBalance)); } }
		}

		[DataMember]
		public decimal Rpt1Rounding {
			get { return this.Rpt1RoundingField; }
			set { if (!this.Rpt1RoundingField.Equals(value)) { this.Rpt1RoundingField = value; this.RaisePropertyChanged(nameof(Rpt1Rounding)); } }
		}

		[DataMember]
		public decimal Rpt1UnpostedBal {
			get { return this.Rpt1UnpostedBalField; }
			set { if (!this.Rpt1UnpostedBalField.Equals(value)) { this.Rpt1UnpostedBalField = value; this.RaisePropertyChanged(nameof(Rpt1UnpostedBal)); } }
		}

		[DataMember]
		public decimal Rpt1WithholdAmt {
			get { return this.Rpt1WithholdAmtField; }
			set { if (!this.Rpt1WithholdAmtField.Equals(value)) { this.Rpt1WithholdAmtField = value; this.RaisePropertyChanged(nameof(Rpt1WithholdAmt)); } }
		}

		[DataMember]
		public decimal Rpt2DepGainLoss {
			get { return this.Rpt2DepGainLossField; }
			set { if (!this.Rpt2DepGainLossField.Equals(value)) { this.Rpt2DepGainLossField = value; this.RaisePropertyChanged(nameof(Rpt2DepGainLoss)); } }
		}

		[DataMember]
		public decimal Rpt2DepUnallocatedAmt {
			get { return this.Rpt2DepUnallocatedAmtField; }
			set { if (!this.Rpt2DepUnallocatedAmtField.Equals(value)) { this.Rpt2DepUnallocatedAmtField = value; this.RaisePropertyChanged(nameof(Rpt2DepUnallocatedAmt)); } }
		}

		[DataMember]
		public decimal Rpt2DepositAmt {
			get { return this.Rpt2DepositAmtField; }
			set { if (!this.Rpt2DepositAmtField.Equals(value)) { this.Rpt2DepositAmtField = value; this.RaisePropertyChanged(nameof(Rpt2DepositAmt)); } }
		}

		[DataMember]
		public decimal Rpt2DepositCredit {
			get { return this.Rpt2DepositCreditField; }
			set { if (!this.Rpt2DepositCreditField.Equals(value)) { this.Rpt2DepositCreditField = value; this.RaisePropertyChanged(nameof(Rpt2DepositCredit)); } }
		}

		[DataMember]
		public decimal Rpt2InvoiceAmt {
			get { return this.Rpt2InvoiceAmtField; }
			set { if (!this.Rpt2InvoiceAmtField.Equals(value)) { this.Rpt2InvoiceAmtField = value; this.RaisePropertyChanged(nameof(Rpt2InvoiceAmt)); } }
		}

		[DataMember]
		public decimal Rpt2InvoiceBal {
			get { return this.Rpt2InvoiceBalField; }
			set { if (!this.Rpt2InvoiceBalField.Equals(value)) { this.Rpt2InvoiceBalField = value; this.RaisePropertyChanged(nameof(Rpt2InvoiceBal)); } }
		}

		[DataMember]
		public decimal Rpt2MaxValueAmt {
			get { return this.Rpt2MaxValueAmtField; }
			set { if (!this.Rpt2MaxValueAmtField.Equals(value)) { this.Rpt2MaxValueAmtField = value; this.RaisePropertyChanged(nameof(Rpt2MaxValueAmt)); } }
		}

		[DataMember]
		public string Rpt2PayAmounts {
			get { return this.Rpt2PayAmountsField; }
			set { if (!object.ReferenceEquals(this.Rpt2PayAmountsField, value)) { this.Rpt2PayAmountsField = value; this.RaisePropertyChanged(nameof(Rpt2PayAmounts)); } }
		}

		[DataMember]
		public decimal Rpt2PayDiscAmt {
			get { return this.Rpt2PayDiscAmtField; }
			set { if (!this.Rpt2PayDiscAmtField.Equals(value)) { this.Rpt2PayDiscAmtField = value; this.RaisePropertyChanged(nameof(Rpt2PayDiscAmt)); } }
		}

		[DataMember]
		public decimal Rpt2RecurBalance {
			get { return this.Rpt2RecurBalanceField; }
			set { if (!this.Rpt2RecurBalanceField.Equals(value)) { this.Rpt2RecurBalanceField = value; this.RaisePropertyChanged(nameof(Rpt2RecurBalance)); } }
		}

		[DataMember]
		public decimal Rpt2Rounding {
			get { return this.Rpt2RoundingField; }
			set { if (!this.Rpt2RoundingField.Equals(value)) { this.Rpt2RoundingField = value; this.RaisePropertyChanged(nameof(Rpt2Rounding)); } }
		}

		[DataMember]
		public decimal Rpt2UnpostedBal {
			get { return this.Rpt2UnpostedBalField; }
			set { if (!this.Rpt2UnpostedBalField.Equals(value)) { this.Rpt2UnpostedBalField = value; this.RaisePropertyChanged(nameof(Rpt2UnpostedBal)); } }
		}

		[DataMember]
		public decimal Rpt2WithholdAmt {
			get { return this.Rpt2WithholdAmtField; }
			set { if (!this.Rpt2WithholdAmtField.Equals(value)) { this.Rpt2WithholdAmtField = value; this.RaisePropertyChanged(nameof(Rpt2WithholdAmt)); } }
		}

		[DataMember]
		public decimal Rpt3DepGainLoss {
			get { return this.Rpt3DepGainLossField; }
			set { if (!this.Rpt3DepGainLossField.Equals(value)) { this.Rpt3DepGainLossField = value; this.RaisePropertyChanged(nameof(Rpt3DepGainLoss)); } }
		}

		[DataMember]
		public decimal Rpt3DepUnallocatedAmt {
			get { return this.Rpt3DepUnallocatedAmtField; }
			set { if (!this.Rpt3DepUnallocatedAmtField.Equals(value)) { this.Rpt3DepUnallocatedAmtField = value; this.RaisePropertyChanged(nameof(Rpt3DepUnallocatedAmt)); } }
		}

		[DataMember]
		public decimal Rpt3DepositAmt {
			get { return this.Rpt3DepositAmtField; }
			set { if (!this.Rpt3DepositAmtField.Equals(value)) { this.Rpt3DepositAmtField = value; this.RaisePropertyChanged(nameof(Rpt3DepositAmt)); } }
		}

		[DataMember]
		public decimal Rpt3DepositCredit {
			get { return this.Rpt3DepositCreditField; }
			set { if (!this.Rpt3DepositCreditField.Equals(value)) { this.Rpt3DepositCreditField = value; this.RaisePropertyChanged(nameof(Rpt3DepositCredit)); } }
		}

		[DataMember]
		public decimal Rpt3InvoiceAmt {
			get { return this.Rpt3InvoiceAmtField; }
			set { if (!this.Rpt3InvoiceAmtField.Equals(value)) { this.Rpt3InvoiceAmtField = value; this.RaisePropertyChanged(nameof(Rpt3InvoiceAmt)); } }
		}

		[DataMember]
		public decimal Rpt3InvoiceBal {
			get { return this.Rpt3InvoiceBalField; }
			set { if (!this.Rpt3InvoiceBalField.Equals(value)) { this.Rpt3InvoiceBalField = value; this.RaisePropertyChanged(nameof(Rpt3InvoiceBal)); } }
		}

		[DataMember]
		public decimal Rpt3MaxValueAmt {
			get { return this.Rpt3MaxValueAmtField; }
			set { if (!this.Rpt3MaxValueAmtField.Equals(value)) { this.Rpt3MaxValueAmtField = value; this.RaisePropertyChanged(nameof(Rpt3MaxValueAmt)); } }
		}

		[DataMember]
		public string Rpt3PayAmounts {
			get { return this.Rpt3PayAmountsField; }
			set { if (!object.ReferenceEquals(this.Rpt3PayAmountsField, value)) { this.Rpt3PayAmountsField = value; this.RaisePropertyChanged(nameof(Rpt3PayAmounts)); } }
		}

		[DataMember]
		public decimal Rpt3PayDiscAmt {
			get { return this.Rpt3PayDiscAmtField; }
			set { if (!this.Rpt3PayDiscAmtField.Equals(value)) { this.Rpt3PayDiscAmtField = value; this.RaisePropertyChanged(nameof(Rpt3PayDiscAmt)); } }
		}

		[DataMember]
		public decimal Rpt3RecurBalance {
			get { return this.Rpt3RecurBalanceField; }
			set { if (!this.Rpt3RecurBalanceField.Equals(value)) { this.Rpt3RecurBalanceField = value; this.RaisePropertyChanged(nameof(Rpt3RecurBalance)); } }
		}

		[DataMember]
		public decimal Rpt3Rounding {
			get { return this.Rpt3RoundingField; }
			set { if (!this.Rpt3RoundingField.Equals(value)) { this.Rpt3RoundingField = value; this.RaisePropertyChanged(nameof(Rpt3Rounding)); } }
		}

		[DataMember]
		public decimal Rpt3UnpostedBal {
			get { return this.Rpt3UnpostedBalField; }
			set { if (!this.Rpt3UnpostedBalField.Equals(value)) { this.Rpt3UnpostedBalField = value; this.RaisePropertyChanged(nameof(Rpt3UnpostedBal)); } }
		}

		[DataMember]
		public decimal Rpt3WithholdAmt {
			get { return this.Rpt3WithholdAmtField; }
			set { if (!this.Rpt3WithholdAmtField.Equals(value)) { this.Rpt3WithholdAmtField = value; this.RaisePropertyChanged(nameof(Rpt3WithholdAmt)); } }
		}

		[DataMember]
		public string SEBankRef {
			get { return this.SEBankRefField; }
			set { if (!object.ReferenceEquals(this.SEBankRefField, value)) { this.SEBankRefField = value; this.RaisePropertyChanged(nameof(SEBankRef)); } }
		}

		[DataMember]
		public string SalesRepList {
			get { return this.SalesRepListField; }
			set { if (!object.ReferenceEquals(this.SalesRepListField, value)) { this.SalesRepListField = value; this.RaisePropertyChanged(nameof(SalesRepList)); } }
		}

		[DataMember]
		public DateTime? ShipDate {
			get { return this.ShipDateField; }
			set { if (!this.ShipDateField.Equals(value)) { this.ShipDateField = value; this.RaisePropertyChanged(nameof(ShipDate)); } }
		}

		[DataMember]
		public string SiteCode {
			get { return this.SiteCodeField; }
			set { if (!object.ReferenceEquals(this.SiteCodeField, value)) { this.SiteCodeField = value; this.RaisePropertyChanged(nameof(SiteCode)); } }
		}

		[DataMember]
		public string SoldToCustID {
			get { return this.SoldToCustIDField; }
			set { if (!object.ReferenceEquals(this.SoldToCustIDField, value)) { this.SoldToCustIDField = value; this.RaisePropertyChanged(nameof(SoldToCustID)); } }
		}

		[DataMember]
		public int SoldToCustNum {
			get { return this.SoldToCustNumField; }
			set { if (!this.SoldToCustNumField.Equals(value)) { this.SoldToCustNumField = value; this.RaisePropertyChanged(nameof(SoldToCustNum)); } }
		}

		[DataMember]
		public string SoldToCustomerName {
			get { return this.SoldToCustomerNameField; }
			set { if (!object.ReferenceEquals(this.SoldToCustomerNameField, value)) { this.SoldToCustomerNameField = value; this.RaisePropertyChanged(nameof(SoldToCustomerName)); } }
		}

		[DataMember]
		public bool SoldToInvoiceAddress {
			get { return this.SoldToInvoiceAddressField; }
			set { if (!this.SoldToInvoiceAddressField.Equals(value)) { this.SoldToInvoiceAddressField = value; this.RaisePropertyChanged(nameof(SoldToInvoiceAddress)); } }
		}

		[DataMember]
		public bool StartUp {
			get { return this.StartUpField; }
			set { if (!this.StartUpField.Equals(value)) { this.StartUpField = value; this.RaisePropertyChanged(nameof(StartUp)); } }
		}

		[DataMember]
		public DateTime? SummarizationDate {
			get { return this.SummarizationDateField; }
			set { if (!this.SummarizationDateField.Equals(value)) { this.SummarizationDateField = value; this.RaisePropertyChanged(nameof(SummarizationDate)); } }
		}

		[DataMember]
		public long SysRevID {
			get { return this.SysRevIDField; }
			set { if (!this.SysRevIDField.Equals(value)) { this.SysRevIDField = value; this.RaisePropertyChanged(nameof(SysRevID)); } }
		}

		[DataMember]
		public bool THIsImmatAdjustment {
			get { return this.THIsImmatAdjustmentField; }
			set { if (!this.THIsImmatAdjustmentField.Equals(value)) { this.THIsImmatAdjustmentField = value; this.RaisePropertyChanged(nameof(THIsImmatAdjustment)); } }
		}

		[DataMember]
		public DateTime? TaxPoint {
			get { return this.TaxPointField; }
			set { if (!this.TaxPointField.Equals(value)) { this.TaxPointField = value; this.RaisePropertyChanged(nameof(TaxPoint)); } }
		}

		[DataMember]
		public DateTime? TaxRateDate {
			get { return this.TaxRateDateField; }
			set { if (!this.TaxRateDateField.Equals(value)) { this.TaxRateDateField = value; this.RaisePropertyChanged(nameof(TaxRateDate)); } }
		}

		[DataMember]
		public string TaxRateGrpCode {
			get { return this.TaxRateGrpCodeField; }
			set { if (!object.ReferenceEquals(this.TaxRateGrpCodeField, value)) { this.TaxRateGrpCodeField = value; this.RaisePropertyChanged(nameof(TaxRateGrpCode)); } }
		}

		[DataMember]
		public string TaxRegionCode {
			get { return this.TaxRegionCodeField; }
			set { if (!object.ReferenceEquals(this.TaxRegionCodeField, value)) { this.TaxRegionCodeField = value; this.RaisePropertyChanged(nameof(TaxRegionCode)); } }
		}

		[DataMember]
		public string TermsCode {
			get { return this.TermsCodeField; }
			set { if (!object.ReferenceEquals(this.TermsCodeField, value)) { this.TermsCodeField = value; this.RaisePropertyChanged(nameof(TermsCode)); } }
		}

		[DataMember]
		public decimal TotFinChrg {
			get { return this.TotFinChrgField; }
			set { if (!this.TotFinChrgField.Equals(value)) { this.TotFinChrgField = value; this.RaisePropertyChanged(nameof(TotFinChrg)); } }
		}

		[DataMember]
		public string TranDocTypeID {
			get { return this.TranDocTypeIDField; }
			set { if (!object.ReferenceEquals(this.TranDocTypeIDField, value)) { this.TranDocTypeIDField = value; this.RaisePropertyChanged(nameof(TranDocTypeID)); } }
		}

		[DataMember]
		public bool UnappliedCash {
			get { return this.UnappliedCashField; }
			set { if (!this.UnappliedCashField.Equals(value)) { this.UnappliedCashField = value; this.RaisePropertyChanged(nameof(UnappliedCash)); } }
		}

		[DataMember]
		public decimal UnpostedBal {
			get { return this.UnpostedBalField; }
			set { if (!this.UnpostedBalField.Equals(value)) { this.UnpostedBalField = value; this.RaisePropertyChanged(nameof(UnpostedBal)); } }
		}

		[DataMember]
		public bool UseAltBillTo {
			get { return this.UseAltBillToField; }
			set { if (!this.UseAltBillToField.Equals(value)) { this.UseAltBillToField = value; this.RaisePropertyChanged(nameof(UseAltBillTo)); } }
		}

		[DataMember]
		public decimal WithholdAmt {
			get { return this.WithholdAmtField; }
			set { if (!this.WithholdAmtField.Equals(value)) { this.WithholdAmtField = value; this.RaisePropertyChanged(nameof(WithholdAmt)); } }
		}

		[DataMember]
		public DateTime? XRefContractDate {
			get { return this.XRefContractDateField; }
			set { if (!this.XRefContractDateField.Equals(value)) { this.XRefContractDateField = value; this.RaisePropertyChanged(nameof(XRefContractDate)); } }
		}

		[DataMember]
		public string XRefContractNum {
			get { return this.XRefContractNumField; }
			set { if (!object.ReferenceEquals(this.XRefContractNumField, value)) { this.XRefContractNumField = value; this.RaisePropertyChanged(nameof(XRefContractNum)); } }
		}

		[DataMember]
		public string XRefInvoiceNum {
			get { return this.XRefInvoiceNumField; }
			set { if (!object.ReferenceEquals(this.XRefInvoiceNumField, value)) { this.XRefInvoiceNumField = value; this.RaisePropertyChanged(nameof(XRefInvoiceNum)); } }
		}

		#endregion
	}
}
