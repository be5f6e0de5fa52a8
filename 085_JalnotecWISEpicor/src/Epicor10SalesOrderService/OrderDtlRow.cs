namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ServiceModel;
    using Microsoft.Web.Services3;
    using Jalnotec.WIS.Broker.WebServices;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderDtlRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class OrderDtlRow : IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal AdvanceBillBalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AvailPriceListsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AvailUMFromQuoteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal AvailableQuantityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BaseCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BaseCurrencyIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BasePartNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BaseRevisionNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BinNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BreakListCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> ChangeDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ChangeTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ChangedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CommissionableField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal ConfigBaseUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal ConfigUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ConfiguredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ContractCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ContractCodeContractDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ContractNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CounterSaleField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CounterSaleBinNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CounterSaleDimCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CounterSaleLotNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CounterSaleWarehouseField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CreateNewJobField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CreditLimitMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CreditLimitSourceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> CumeDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal CumeQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CurrSymbolField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CurrencySwitchField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustNumBTNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustNumNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DUMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DefaultOversPricingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DemandContractLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DemandContractNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandDtlRejectedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DemandDtlSeqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DemandHeadSeqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DemandQuantityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DimCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DimConvFactorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DiscBreakListCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DiscBreakListCodeEndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DiscBreakListCodeListDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DiscBreakListCodeStartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DiscListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DiscountPercentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DisplaySeqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DoNotShipAfterDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> DoNotShipBeforeDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocAdvanceBillBalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocDspDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocDspUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocExtPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocInDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocInExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocInListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocInMiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocInOrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocInUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocLessDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocMiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocOrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocTaxAmtField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocTotalPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DspDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DspJobTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DspUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DupOnJobCrtField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ECCOrderLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ECCOrderNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ECCPlantField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ECCQuoteLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ECCQuoteNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableCreateNewJobField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableGetDtlsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableKitUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableRelJobField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableRenewalNbrField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableSchedJobField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableSellingQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string EntryProcessField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ExtCompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal ExtPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal ExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool FromQuoteLineFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool GetDtlsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int GroupSeqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasBeenConfiguredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasComplementField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasDowngradeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasSubstituteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HasUpgradeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ICPOLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ICPONumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IUMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal InDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal InExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal InListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal InMiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal InOrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool InPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal InUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InvoiceCommentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string InvtyUOMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string JobTypeMFGField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool JobWasCreatedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitAllowUpdateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitBackFlushField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitChangeParmsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string KitCompOrigPartField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int KitCompOrigSeqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitDisableField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string KitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string KitFlagDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string KitOrderQtyUOMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int KitParentLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string KitPricingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitPrintCompsInvField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitPrintCompsPSField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal KitQtyPerField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitShipCompleteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitStandardField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool KitsLoadedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LabCoveredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int LaborDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LaborModField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastConfigDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int LastConfigTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LastConfigUserIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal LessDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LineDescField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LineStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LineTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LinkedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal ListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LockDiscField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LockPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LockQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LotNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MOMsourceEstField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MOMsourceTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MatCoveredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MaterialDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MaterialModField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal MiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MiscCoveredField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MiscDurationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MktgCampaignIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MktgCampaignIDCampDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MktgEvntEvntDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int MktgEvntSeqField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MultipleReleasesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> NeedByDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OldOpenValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OldOurOpenQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OldProdCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OldSellingOpenQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OnHandQuantityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OnsiteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OpenLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OrderCommentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OrderLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OrderNumBTCustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OrderNumCardMemberNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OrderNumCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OrderQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OrigWhyNoTaxField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverrideDiscPriceListField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverridePriceListField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OversField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal OversUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string POLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string POLineRefField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PartExistsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartNumIUMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartNumPartDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartNumPricePerCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PartNumSalesUMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PartNumSellingFactorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PartNumTrackDimensionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PartNumTrackLotsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PartNumTrackSerialNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PartTrackDimensionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PartTrackLotsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PickListCommentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid PlanGUIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PlanUserIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PrevPartNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PrevSellQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PrevXPartNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PriceGroupCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PriceListCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PriceListCodeDescField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PricePerCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PricingQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PricingValueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProFormaInvCommentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ProcessCounterSaleField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ProcessQuickEntryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProdCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProdCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProjectIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ProjectIDDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int QuoteLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int QuoteNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string QuoteNumCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int QuoteQtyNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RMALineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RMANumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ReferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RelJobField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RelWasRecInvoicedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RenewalNbrField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal RepRate1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal RepRate2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal RepRate3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal RepRate4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal RepRate5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RepSplit1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RepSplit2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RepSplit3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RepSplit4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RepSplit5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> RequestDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RespMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReverseChargeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RevisionNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReworkField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1AdvanceBillBalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1DiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1DspDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1DspUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1ExtPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1ExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1InDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1InExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1InListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1InMiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1InOrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1InUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1LessDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1ListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1MiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1OrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1TaxAmtField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1TotalPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1UnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2AdvanceBillBalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2DiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2DspDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2DspUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2ExtPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2ExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2InDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2InExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2InListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2InMiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2InOrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2InUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2LessDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2ListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2MiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2OrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2TaxAmtField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2TotalPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2UnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3AdvanceBillBalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3DiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3DspDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3DspUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3ExtPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3ExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3InDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3InExtPriceDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3InListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3InMiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3InOrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3InUnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3LessDiscountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3ListPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3MiscChargesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3OrdBasedPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3TaxAmtField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3TotalPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3UnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesCatIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesCatIDDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesRepName1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesRepName2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesRepName3Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesRepName4Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesRepName5Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SalesUMField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SchedJobField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal SellingFactorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SellingFactorDirectionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal SellingQuantityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipCommentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShipLineCompleteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SmartStringField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SmartStringProcessedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TMBillingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal TaxAmtField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TaxCatIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TaxCatIDDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal ThisOrderInvtyQtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotalPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalReleasesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotalShippedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal UndersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal UndersPctField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal UnitPriceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool VoidLineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WarehouseCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WarehouseDescField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool WarrantyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WarrantyCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WarrantyCodeWarrDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WarrantyCommentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string XPartNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string XRevisionNumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AdvanceBillBal {
            get {
                return this.AdvanceBillBalField;
            }
            set {
                if ((this.AdvanceBillBalField.Equals(value) != true)) {
                    this.AdvanceBillBalField = value;
                    this.RaisePropertyChanged("AdvanceBillBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvailPriceLists {
            get {
                return this.AvailPriceListsField;
            }
            set {
                if ((object.ReferenceEquals(this.AvailPriceListsField, value) != true)) {
                    this.AvailPriceListsField = value;
                    this.RaisePropertyChanged("AvailPriceLists");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvailUMFromQuote {
            get {
                return this.AvailUMFromQuoteField;
            }
            set {
                if ((object.ReferenceEquals(this.AvailUMFromQuoteField, value) != true)) {
                    this.AvailUMFromQuoteField = value;
                    this.RaisePropertyChanged("AvailUMFromQuote");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailableQuantity {
            get {
                return this.AvailableQuantityField;
            }
            set {
                if ((this.AvailableQuantityField.Equals(value) != true)) {
                    this.AvailableQuantityField = value;
                    this.RaisePropertyChanged("AvailableQuantity");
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
        public string BaseCurrencyID {
            get {
                return this.BaseCurrencyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseCurrencyIDField, value) != true)) {
                    this.BaseCurrencyIDField = value;
                    this.RaisePropertyChanged("BaseCurrencyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BasePartNum {
            get {
                return this.BasePartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BasePartNumField, value) != true)) {
                    this.BasePartNumField = value;
                    this.RaisePropertyChanged("BasePartNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseRevisionNum {
            get {
                return this.BaseRevisionNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseRevisionNumField, value) != true)) {
                    this.BaseRevisionNumField = value;
                    this.RaisePropertyChanged("BaseRevisionNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BinNum {
            get {
                return this.BinNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BinNumField, value) != true)) {
                    this.BinNumField = value;
                    this.RaisePropertyChanged("BinNum");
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
        public string BreakListCode {
            get {
                return this.BreakListCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BreakListCodeField, value) != true)) {
                    this.BreakListCodeField = value;
                    this.RaisePropertyChanged("BreakListCode");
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
        public bool Commissionable {
            get {
                return this.CommissionableField;
            }
            set {
                if ((this.CommissionableField.Equals(value) != true)) {
                    this.CommissionableField = value;
                    this.RaisePropertyChanged("Commissionable");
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
        public decimal ConfigBaseUnitPrice {
            get {
                return this.ConfigBaseUnitPriceField;
            }
            set {
                if ((this.ConfigBaseUnitPriceField.Equals(value) != true)) {
                    this.ConfigBaseUnitPriceField = value;
                    this.RaisePropertyChanged("ConfigBaseUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ConfigUnitPrice {
            get {
                return this.ConfigUnitPriceField;
            }
            set {
                if ((this.ConfigUnitPriceField.Equals(value) != true)) {
                    this.ConfigUnitPriceField = value;
                    this.RaisePropertyChanged("ConfigUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Configured {
            get {
                return this.ConfiguredField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfiguredField, value) != true)) {
                    this.ConfiguredField = value;
                    this.RaisePropertyChanged("Configured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractCode {
            get {
                return this.ContractCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractCodeField, value) != true)) {
                    this.ContractCodeField = value;
                    this.RaisePropertyChanged("ContractCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractCodeContractDescription {
            get {
                return this.ContractCodeContractDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractCodeContractDescriptionField, value) != true)) {
                    this.ContractCodeContractDescriptionField = value;
                    this.RaisePropertyChanged("ContractCodeContractDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContractNum {
            get {
                return this.ContractNumField;
            }
            set {
                if ((this.ContractNumField.Equals(value) != true)) {
                    this.ContractNumField = value;
                    this.RaisePropertyChanged("ContractNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CounterSale {
            get {
                return this.CounterSaleField;
            }
            set {
                if ((this.CounterSaleField.Equals(value) != true)) {
                    this.CounterSaleField = value;
                    this.RaisePropertyChanged("CounterSale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CounterSaleBinNum {
            get {
                return this.CounterSaleBinNumField;
            }
            set {
                if ((object.ReferenceEquals(this.CounterSaleBinNumField, value) != true)) {
                    this.CounterSaleBinNumField = value;
                    this.RaisePropertyChanged("CounterSaleBinNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CounterSaleDimCode {
            get {
                return this.CounterSaleDimCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CounterSaleDimCodeField, value) != true)) {
                    this.CounterSaleDimCodeField = value;
                    this.RaisePropertyChanged("CounterSaleDimCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CounterSaleLotNum {
            get {
                return this.CounterSaleLotNumField;
            }
            set {
                if ((object.ReferenceEquals(this.CounterSaleLotNumField, value) != true)) {
                    this.CounterSaleLotNumField = value;
                    this.RaisePropertyChanged("CounterSaleLotNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CounterSaleWarehouse {
            get {
                return this.CounterSaleWarehouseField;
            }
            set {
                if ((object.ReferenceEquals(this.CounterSaleWarehouseField, value) != true)) {
                    this.CounterSaleWarehouseField = value;
                    this.RaisePropertyChanged("CounterSaleWarehouse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreateNewJob {
            get {
                return this.CreateNewJobField;
            }
            set {
                if ((this.CreateNewJobField.Equals(value) != true)) {
                    this.CreateNewJobField = value;
                    this.RaisePropertyChanged("CreateNewJob");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditLimitMessage {
            get {
                return this.CreditLimitMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditLimitMessageField, value) != true)) {
                    this.CreditLimitMessageField = value;
                    this.RaisePropertyChanged("CreditLimitMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditLimitSource {
            get {
                return this.CreditLimitSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditLimitSourceField, value) != true)) {
                    this.CreditLimitSourceField = value;
                    this.RaisePropertyChanged("CreditLimitSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CumeDate {
            get {
                return this.CumeDateField;
            }
            set {
                if ((this.CumeDateField.Equals(value) != true)) {
                    this.CumeDateField = value;
                    this.RaisePropertyChanged("CumeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CumeQty {
            get {
                return this.CumeQtyField;
            }
            set {
                if ((this.CumeQtyField.Equals(value) != true)) {
                    this.CumeQtyField = value;
                    this.RaisePropertyChanged("CumeQty");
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
        public string CurrencyID {
            get {
                return this.CurrencyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyIDField, value) != true)) {
                    this.CurrencyIDField = value;
                    this.RaisePropertyChanged("CurrencyID");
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
        public string DUM {
            get {
                return this.DUMField;
            }
            set {
                if ((object.ReferenceEquals(this.DUMField, value) != true)) {
                    this.DUMField = value;
                    this.RaisePropertyChanged("DUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultOversPricing {
            get {
                return this.DefaultOversPricingField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultOversPricingField, value) != true)) {
                    this.DefaultOversPricingField = value;
                    this.RaisePropertyChanged("DefaultOversPricing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandContractLine {
            get {
                return this.DemandContractLineField;
            }
            set {
                if ((this.DemandContractLineField.Equals(value) != true)) {
                    this.DemandContractLineField = value;
                    this.RaisePropertyChanged("DemandContractLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandContractNum {
            get {
                return this.DemandContractNumField;
            }
            set {
                if ((this.DemandContractNumField.Equals(value) != true)) {
                    this.DemandContractNumField = value;
                    this.RaisePropertyChanged("DemandContractNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandDtlRejected {
            get {
                return this.DemandDtlRejectedField;
            }
            set {
                if ((this.DemandDtlRejectedField.Equals(value) != true)) {
                    this.DemandDtlRejectedField = value;
                    this.RaisePropertyChanged("DemandDtlRejected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandDtlSeq {
            get {
                return this.DemandDtlSeqField;
            }
            set {
                if ((this.DemandDtlSeqField.Equals(value) != true)) {
                    this.DemandDtlSeqField = value;
                    this.RaisePropertyChanged("DemandDtlSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandHeadSeq {
            get {
                return this.DemandHeadSeqField;
            }
            set {
                if ((this.DemandHeadSeqField.Equals(value) != true)) {
                    this.DemandHeadSeqField = value;
                    this.RaisePropertyChanged("DemandHeadSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DemandQuantity {
            get {
                return this.DemandQuantityField;
            }
            set {
                if ((this.DemandQuantityField.Equals(value) != true)) {
                    this.DemandQuantityField = value;
                    this.RaisePropertyChanged("DemandQuantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DimCode {
            get {
                return this.DimCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DimCodeField, value) != true)) {
                    this.DimCodeField = value;
                    this.RaisePropertyChanged("DimCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DimConvFactor {
            get {
                return this.DimConvFactorField;
            }
            set {
                if ((this.DimConvFactorField.Equals(value) != true)) {
                    this.DimConvFactorField = value;
                    this.RaisePropertyChanged("DimConvFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiscBreakListCode {
            get {
                return this.DiscBreakListCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DiscBreakListCodeField, value) != true)) {
                    this.DiscBreakListCodeField = value;
                    this.RaisePropertyChanged("DiscBreakListCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DiscBreakListCodeEndDate {
            get {
                return this.DiscBreakListCodeEndDateField;
            }
            set {
                if ((this.DiscBreakListCodeEndDateField.Equals(value) != true)) {
                    this.DiscBreakListCodeEndDateField = value;
                    this.RaisePropertyChanged("DiscBreakListCodeEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiscBreakListCodeListDescription {
            get {
                return this.DiscBreakListCodeListDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DiscBreakListCodeListDescriptionField, value) != true)) {
                    this.DiscBreakListCodeListDescriptionField = value;
                    this.RaisePropertyChanged("DiscBreakListCodeListDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DiscBreakListCodeStartDate {
            get {
                return this.DiscBreakListCodeStartDateField;
            }
            set {
                if ((this.DiscBreakListCodeStartDateField.Equals(value) != true)) {
                    this.DiscBreakListCodeStartDateField = value;
                    this.RaisePropertyChanged("DiscBreakListCodeStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DiscListPrice {
            get {
                return this.DiscListPriceField;
            }
            set {
                if ((this.DiscListPriceField.Equals(value) != true)) {
                    this.DiscListPriceField = value;
                    this.RaisePropertyChanged("DiscListPrice");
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
        public decimal DiscountPercent {
            get {
                return this.DiscountPercentField;
            }
            set {
                if ((this.DiscountPercentField.Equals(value) != true)) {
                    this.DiscountPercentField = value;
                    this.RaisePropertyChanged("DiscountPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DisplaySeq {
            get {
                return this.DisplaySeqField;
            }
            set {
                if ((this.DisplaySeqField.Equals(value) != true)) {
                    this.DisplaySeqField = value;
                    this.RaisePropertyChanged("DisplaySeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DoNotShipAfterDate {
            get {
                return this.DoNotShipAfterDateField;
            }
            set {
                if ((this.DoNotShipAfterDateField.Equals(value) != true)) {
                    this.DoNotShipAfterDateField = value;
                    this.RaisePropertyChanged("DoNotShipAfterDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DoNotShipBeforeDate {
            get {
                return this.DoNotShipBeforeDateField;
            }
            set {
                if ((this.DoNotShipBeforeDateField.Equals(value) != true)) {
                    this.DoNotShipBeforeDateField = value;
                    this.RaisePropertyChanged("DoNotShipBeforeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocAdvanceBillBal {
            get {
                return this.DocAdvanceBillBalField;
            }
            set {
                if ((this.DocAdvanceBillBalField.Equals(value) != true)) {
                    this.DocAdvanceBillBalField = value;
                    this.RaisePropertyChanged("DocAdvanceBillBal");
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
        public decimal DocDspDiscount {
            get {
                return this.DocDspDiscountField;
            }
            set {
                if ((this.DocDspDiscountField.Equals(value) != true)) {
                    this.DocDspDiscountField = value;
                    this.RaisePropertyChanged("DocDspDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDspUnitPrice {
            get {
                return this.DocDspUnitPriceField;
            }
            set {
                if ((this.DocDspUnitPriceField.Equals(value) != true)) {
                    this.DocDspUnitPriceField = value;
                    this.RaisePropertyChanged("DocDspUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocExtPrice {
            get {
                return this.DocExtPriceField;
            }
            set {
                if ((this.DocExtPriceField.Equals(value) != true)) {
                    this.DocExtPriceField = value;
                    this.RaisePropertyChanged("DocExtPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocExtPriceDtl {
            get {
                return this.DocExtPriceDtlField;
            }
            set {
                if ((this.DocExtPriceDtlField.Equals(value) != true)) {
                    this.DocExtPriceDtlField = value;
                    this.RaisePropertyChanged("DocExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInDiscount {
            get {
                return this.DocInDiscountField;
            }
            set {
                if ((this.DocInDiscountField.Equals(value) != true)) {
                    this.DocInDiscountField = value;
                    this.RaisePropertyChanged("DocInDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInExtPriceDtl {
            get {
                return this.DocInExtPriceDtlField;
            }
            set {
                if ((this.DocInExtPriceDtlField.Equals(value) != true)) {
                    this.DocInExtPriceDtlField = value;
                    this.RaisePropertyChanged("DocInExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInListPrice {
            get {
                return this.DocInListPriceField;
            }
            set {
                if ((this.DocInListPriceField.Equals(value) != true)) {
                    this.DocInListPriceField = value;
                    this.RaisePropertyChanged("DocInListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInMiscCharges {
            get {
                return this.DocInMiscChargesField;
            }
            set {
                if ((this.DocInMiscChargesField.Equals(value) != true)) {
                    this.DocInMiscChargesField = value;
                    this.RaisePropertyChanged("DocInMiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInOrdBasedPrice {
            get {
                return this.DocInOrdBasedPriceField;
            }
            set {
                if ((this.DocInOrdBasedPriceField.Equals(value) != true)) {
                    this.DocInOrdBasedPriceField = value;
                    this.RaisePropertyChanged("DocInOrdBasedPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInUnitPrice {
            get {
                return this.DocInUnitPriceField;
            }
            set {
                if ((this.DocInUnitPriceField.Equals(value) != true)) {
                    this.DocInUnitPriceField = value;
                    this.RaisePropertyChanged("DocInUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocLessDiscount {
            get {
                return this.DocLessDiscountField;
            }
            set {
                if ((this.DocLessDiscountField.Equals(value) != true)) {
                    this.DocLessDiscountField = value;
                    this.RaisePropertyChanged("DocLessDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocListPrice {
            get {
                return this.DocListPriceField;
            }
            set {
                if ((this.DocListPriceField.Equals(value) != true)) {
                    this.DocListPriceField = value;
                    this.RaisePropertyChanged("DocListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocMiscCharges {
            get {
                return this.DocMiscChargesField;
            }
            set {
                if ((this.DocMiscChargesField.Equals(value) != true)) {
                    this.DocMiscChargesField = value;
                    this.RaisePropertyChanged("DocMiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocOrdBasedPrice {
            get {
                return this.DocOrdBasedPriceField;
            }
            set {
                if ((this.DocOrdBasedPriceField.Equals(value) != true)) {
                    this.DocOrdBasedPriceField = value;
                    this.RaisePropertyChanged("DocOrdBasedPrice");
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
        public decimal DocTotalPrice {
            get {
                return this.DocTotalPriceField;
            }
            set {
                if ((this.DocTotalPriceField.Equals(value) != true)) {
                    this.DocTotalPriceField = value;
                    this.RaisePropertyChanged("DocTotalPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocUnitPrice {
            get {
                return this.DocUnitPriceField;
            }
            set {
                if ((this.DocUnitPriceField.Equals(value) != true)) {
                    this.DocUnitPriceField = value;
                    this.RaisePropertyChanged("DocUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DspDiscount {
            get {
                return this.DspDiscountField;
            }
            set {
                if ((this.DspDiscountField.Equals(value) != true)) {
                    this.DspDiscountField = value;
                    this.RaisePropertyChanged("DspDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DspJobType {
            get {
                return this.DspJobTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DspJobTypeField, value) != true)) {
                    this.DspJobTypeField = value;
                    this.RaisePropertyChanged("DspJobType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DspUnitPrice {
            get {
                return this.DspUnitPriceField;
            }
            set {
                if ((this.DspUnitPriceField.Equals(value) != true)) {
                    this.DspUnitPriceField = value;
                    this.RaisePropertyChanged("DspUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DupOnJobCrt {
            get {
                return this.DupOnJobCrtField;
            }
            set {
                if ((this.DupOnJobCrtField.Equals(value) != true)) {
                    this.DupOnJobCrtField = value;
                    this.RaisePropertyChanged("DupOnJobCrt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ECCOrderLine {
            get {
                return this.ECCOrderLineField;
            }
            set {
                if ((this.ECCOrderLineField.Equals(value) != true)) {
                    this.ECCOrderLineField = value;
                    this.RaisePropertyChanged("ECCOrderLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ECCOrderNum {
            get {
                return this.ECCOrderNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ECCOrderNumField, value) != true)) {
                    this.ECCOrderNumField = value;
                    this.RaisePropertyChanged("ECCOrderNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ECCPlant {
            get {
                return this.ECCPlantField;
            }
            set {
                if ((object.ReferenceEquals(this.ECCPlantField, value) != true)) {
                    this.ECCPlantField = value;
                    this.RaisePropertyChanged("ECCPlant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ECCQuoteLine {
            get {
                return this.ECCQuoteLineField;
            }
            set {
                if ((this.ECCQuoteLineField.Equals(value) != true)) {
                    this.ECCQuoteLineField = value;
                    this.RaisePropertyChanged("ECCQuoteLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ECCQuoteNum {
            get {
                return this.ECCQuoteNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ECCQuoteNumField, value) != true)) {
                    this.ECCQuoteNumField = value;
                    this.RaisePropertyChanged("ECCQuoteNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableCreateNewJob {
            get {
                return this.EnableCreateNewJobField;
            }
            set {
                if ((this.EnableCreateNewJobField.Equals(value) != true)) {
                    this.EnableCreateNewJobField = value;
                    this.RaisePropertyChanged("EnableCreateNewJob");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableGetDtls {
            get {
                return this.EnableGetDtlsField;
            }
            set {
                if ((this.EnableGetDtlsField.Equals(value) != true)) {
                    this.EnableGetDtlsField = value;
                    this.RaisePropertyChanged("EnableGetDtls");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableKitUnitPrice {
            get {
                return this.EnableKitUnitPriceField;
            }
            set {
                if ((this.EnableKitUnitPriceField.Equals(value) != true)) {
                    this.EnableKitUnitPriceField = value;
                    this.RaisePropertyChanged("EnableKitUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableRelJob {
            get {
                return this.EnableRelJobField;
            }
            set {
                if ((this.EnableRelJobField.Equals(value) != true)) {
                    this.EnableRelJobField = value;
                    this.RaisePropertyChanged("EnableRelJob");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableRenewalNbr {
            get {
                return this.EnableRenewalNbrField;
            }
            set {
                if ((this.EnableRenewalNbrField.Equals(value) != true)) {
                    this.EnableRenewalNbrField = value;
                    this.RaisePropertyChanged("EnableRenewalNbr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableSchedJob {
            get {
                return this.EnableSchedJobField;
            }
            set {
                if ((this.EnableSchedJobField.Equals(value) != true)) {
                    this.EnableSchedJobField = value;
                    this.RaisePropertyChanged("EnableSchedJob");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableSellingQty {
            get {
                return this.EnableSellingQtyField;
            }
            set {
                if ((this.EnableSellingQtyField.Equals(value) != true)) {
                    this.EnableSellingQtyField = value;
                    this.RaisePropertyChanged("EnableSellingQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryProcess {
            get {
                return this.EntryProcessField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryProcessField, value) != true)) {
                    this.EntryProcessField = value;
                    this.RaisePropertyChanged("EntryProcess");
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
        public decimal ExtPrice {
            get {
                return this.ExtPriceField;
            }
            set {
                if ((this.ExtPriceField.Equals(value) != true)) {
                    this.ExtPriceField = value;
                    this.RaisePropertyChanged("ExtPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ExtPriceDtl {
            get {
                return this.ExtPriceDtlField;
            }
            set {
                if ((this.ExtPriceDtlField.Equals(value) != true)) {
                    this.ExtPriceDtlField = value;
                    this.RaisePropertyChanged("ExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FromQuoteLineFlag {
            get {
                return this.FromQuoteLineFlagField;
            }
            set {
                if ((this.FromQuoteLineFlagField.Equals(value) != true)) {
                    this.FromQuoteLineFlagField = value;
                    this.RaisePropertyChanged("FromQuoteLineFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetDtls {
            get {
                return this.GetDtlsField;
            }
            set {
                if ((this.GetDtlsField.Equals(value) != true)) {
                    this.GetDtlsField = value;
                    this.RaisePropertyChanged("GetDtls");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GroupSeq {
            get {
                return this.GroupSeqField;
            }
            set {
                if ((this.GroupSeqField.Equals(value) != true)) {
                    this.GroupSeqField = value;
                    this.RaisePropertyChanged("GroupSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBeenConfigured {
            get {
                return this.HasBeenConfiguredField;
            }
            set {
                if ((this.HasBeenConfiguredField.Equals(value) != true)) {
                    this.HasBeenConfiguredField = value;
                    this.RaisePropertyChanged("HasBeenConfigured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasComplement {
            get {
                return this.HasComplementField;
            }
            set {
                if ((this.HasComplementField.Equals(value) != true)) {
                    this.HasComplementField = value;
                    this.RaisePropertyChanged("HasComplement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasDowngrade {
            get {
                return this.HasDowngradeField;
            }
            set {
                if ((this.HasDowngradeField.Equals(value) != true)) {
                    this.HasDowngradeField = value;
                    this.RaisePropertyChanged("HasDowngrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSubstitute {
            get {
                return this.HasSubstituteField;
            }
            set {
                if ((this.HasSubstituteField.Equals(value) != true)) {
                    this.HasSubstituteField = value;
                    this.RaisePropertyChanged("HasSubstitute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasUpgrade {
            get {
                return this.HasUpgradeField;
            }
            set {
                if ((this.HasUpgradeField.Equals(value) != true)) {
                    this.HasUpgradeField = value;
                    this.RaisePropertyChanged("HasUpgrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPOLine {
            get {
                return this.ICPOLineField;
            }
            set {
                if ((this.ICPOLineField.Equals(value) != true)) {
                    this.ICPOLineField = value;
                    this.RaisePropertyChanged("ICPOLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPONum {
            get {
                return this.ICPONumField;
            }
            set {
                if ((this.ICPONumField.Equals(value) != true)) {
                    this.ICPONumField = value;
                    this.RaisePropertyChanged("ICPONum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IUM {
            get {
                return this.IUMField;
            }
            set {
                if ((object.ReferenceEquals(this.IUMField, value) != true)) {
                    this.IUMField = value;
                    this.RaisePropertyChanged("IUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InDiscount {
            get {
                return this.InDiscountField;
            }
            set {
                if ((this.InDiscountField.Equals(value) != true)) {
                    this.InDiscountField = value;
                    this.RaisePropertyChanged("InDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InExtPriceDtl {
            get {
                return this.InExtPriceDtlField;
            }
            set {
                if ((this.InExtPriceDtlField.Equals(value) != true)) {
                    this.InExtPriceDtlField = value;
                    this.RaisePropertyChanged("InExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InListPrice {
            get {
                return this.InListPriceField;
            }
            set {
                if ((this.InListPriceField.Equals(value) != true)) {
                    this.InListPriceField = value;
                    this.RaisePropertyChanged("InListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InMiscCharges {
            get {
                return this.InMiscChargesField;
            }
            set {
                if ((this.InMiscChargesField.Equals(value) != true)) {
                    this.InMiscChargesField = value;
                    this.RaisePropertyChanged("InMiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InOrdBasedPrice {
            get {
                return this.InOrdBasedPriceField;
            }
            set {
                if ((this.InOrdBasedPriceField.Equals(value) != true)) {
                    this.InOrdBasedPriceField = value;
                    this.RaisePropertyChanged("InOrdBasedPrice");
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
        public decimal InUnitPrice {
            get {
                return this.InUnitPriceField;
            }
            set {
                if ((this.InUnitPriceField.Equals(value) != true)) {
                    this.InUnitPriceField = value;
                    this.RaisePropertyChanged("InUnitPrice");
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
        public string InvtyUOM {
            get {
                return this.InvtyUOMField;
            }
            set {
                if ((object.ReferenceEquals(this.InvtyUOMField, value) != true)) {
                    this.InvtyUOMField = value;
                    this.RaisePropertyChanged("InvtyUOM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JobTypeMFG {
            get {
                return this.JobTypeMFGField;
            }
            set {
                if ((object.ReferenceEquals(this.JobTypeMFGField, value) != true)) {
                    this.JobTypeMFGField = value;
                    this.RaisePropertyChanged("JobTypeMFG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool JobWasCreated {
            get {
                return this.JobWasCreatedField;
            }
            set {
                if ((this.JobWasCreatedField.Equals(value) != true)) {
                    this.JobWasCreatedField = value;
                    this.RaisePropertyChanged("JobWasCreated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitAllowUpdate {
            get {
                return this.KitAllowUpdateField;
            }
            set {
                if ((this.KitAllowUpdateField.Equals(value) != true)) {
                    this.KitAllowUpdateField = value;
                    this.RaisePropertyChanged("KitAllowUpdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitBackFlush {
            get {
                return this.KitBackFlushField;
            }
            set {
                if ((this.KitBackFlushField.Equals(value) != true)) {
                    this.KitBackFlushField = value;
                    this.RaisePropertyChanged("KitBackFlush");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitChangeParms {
            get {
                return this.KitChangeParmsField;
            }
            set {
                if ((this.KitChangeParmsField.Equals(value) != true)) {
                    this.KitChangeParmsField = value;
                    this.RaisePropertyChanged("KitChangeParms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KitCompOrigPart {
            get {
                return this.KitCompOrigPartField;
            }
            set {
                if ((object.ReferenceEquals(this.KitCompOrigPartField, value) != true)) {
                    this.KitCompOrigPartField = value;
                    this.RaisePropertyChanged("KitCompOrigPart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KitCompOrigSeq {
            get {
                return this.KitCompOrigSeqField;
            }
            set {
                if ((this.KitCompOrigSeqField.Equals(value) != true)) {
                    this.KitCompOrigSeqField = value;
                    this.RaisePropertyChanged("KitCompOrigSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitDisable {
            get {
                return this.KitDisableField;
            }
            set {
                if ((this.KitDisableField.Equals(value) != true)) {
                    this.KitDisableField = value;
                    this.RaisePropertyChanged("KitDisable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KitFlag {
            get {
                return this.KitFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.KitFlagField, value) != true)) {
                    this.KitFlagField = value;
                    this.RaisePropertyChanged("KitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KitFlagDescription {
            get {
                return this.KitFlagDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.KitFlagDescriptionField, value) != true)) {
                    this.KitFlagDescriptionField = value;
                    this.RaisePropertyChanged("KitFlagDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KitOrderQtyUOM {
            get {
                return this.KitOrderQtyUOMField;
            }
            set {
                if ((object.ReferenceEquals(this.KitOrderQtyUOMField, value) != true)) {
                    this.KitOrderQtyUOMField = value;
                    this.RaisePropertyChanged("KitOrderQtyUOM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KitParentLine {
            get {
                return this.KitParentLineField;
            }
            set {
                if ((this.KitParentLineField.Equals(value) != true)) {
                    this.KitParentLineField = value;
                    this.RaisePropertyChanged("KitParentLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KitPricing {
            get {
                return this.KitPricingField;
            }
            set {
                if ((object.ReferenceEquals(this.KitPricingField, value) != true)) {
                    this.KitPricingField = value;
                    this.RaisePropertyChanged("KitPricing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitPrintCompsInv {
            get {
                return this.KitPrintCompsInvField;
            }
            set {
                if ((this.KitPrintCompsInvField.Equals(value) != true)) {
                    this.KitPrintCompsInvField = value;
                    this.RaisePropertyChanged("KitPrintCompsInv");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitPrintCompsPS {
            get {
                return this.KitPrintCompsPSField;
            }
            set {
                if ((this.KitPrintCompsPSField.Equals(value) != true)) {
                    this.KitPrintCompsPSField = value;
                    this.RaisePropertyChanged("KitPrintCompsPS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal KitQtyPer {
            get {
                return this.KitQtyPerField;
            }
            set {
                if ((this.KitQtyPerField.Equals(value) != true)) {
                    this.KitQtyPerField = value;
                    this.RaisePropertyChanged("KitQtyPer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitShipComplete {
            get {
                return this.KitShipCompleteField;
            }
            set {
                if ((this.KitShipCompleteField.Equals(value) != true)) {
                    this.KitShipCompleteField = value;
                    this.RaisePropertyChanged("KitShipComplete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitStandard {
            get {
                return this.KitStandardField;
            }
            set {
                if ((this.KitStandardField.Equals(value) != true)) {
                    this.KitStandardField = value;
                    this.RaisePropertyChanged("KitStandard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KitsLoaded {
            get {
                return this.KitsLoadedField;
            }
            set {
                if ((this.KitsLoadedField.Equals(value) != true)) {
                    this.KitsLoadedField = value;
                    this.RaisePropertyChanged("KitsLoaded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LabCovered {
            get {
                return this.LabCoveredField;
            }
            set {
                if ((this.LabCoveredField.Equals(value) != true)) {
                    this.LabCoveredField = value;
                    this.RaisePropertyChanged("LabCovered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LaborDuration {
            get {
                return this.LaborDurationField;
            }
            set {
                if ((this.LaborDurationField.Equals(value) != true)) {
                    this.LaborDurationField = value;
                    this.RaisePropertyChanged("LaborDuration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LaborMod {
            get {
                return this.LaborModField;
            }
            set {
                if ((object.ReferenceEquals(this.LaborModField, value) != true)) {
                    this.LaborModField = value;
                    this.RaisePropertyChanged("LaborMod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastConfigDate {
            get {
                return this.LastConfigDateField;
            }
            set {
                if ((this.LastConfigDateField.Equals(value) != true)) {
                    this.LastConfigDateField = value;
                    this.RaisePropertyChanged("LastConfigDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastConfigTime {
            get {
                return this.LastConfigTimeField;
            }
            set {
                if ((this.LastConfigTimeField.Equals(value) != true)) {
                    this.LastConfigTimeField = value;
                    this.RaisePropertyChanged("LastConfigTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastConfigUserID {
            get {
                return this.LastConfigUserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LastConfigUserIDField, value) != true)) {
                    this.LastConfigUserIDField = value;
                    this.RaisePropertyChanged("LastConfigUserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal LessDiscount {
            get {
                return this.LessDiscountField;
            }
            set {
                if ((this.LessDiscountField.Equals(value) != true)) {
                    this.LessDiscountField = value;
                    this.RaisePropertyChanged("LessDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineDesc {
            get {
                return this.LineDescField;
            }
            set {
                if ((object.ReferenceEquals(this.LineDescField, value) != true)) {
                    this.LineDescField = value;
                    this.RaisePropertyChanged("LineDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineStatus {
            get {
                return this.LineStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.LineStatusField, value) != true)) {
                    this.LineStatusField = value;
                    this.RaisePropertyChanged("LineStatus");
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
        public bool Linked {
            get {
                return this.LinkedField;
            }
            set {
                if ((this.LinkedField.Equals(value) != true)) {
                    this.LinkedField = value;
                    this.RaisePropertyChanged("Linked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ListPrice {
            get {
                return this.ListPriceField;
            }
            set {
                if ((this.ListPriceField.Equals(value) != true)) {
                    this.ListPriceField = value;
                    this.RaisePropertyChanged("ListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LockDisc {
            get {
                return this.LockDiscField;
            }
            set {
                if ((this.LockDiscField.Equals(value) != true)) {
                    this.LockDiscField = value;
                    this.RaisePropertyChanged("LockDisc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LockPrice {
            get {
                return this.LockPriceField;
            }
            set {
                if ((this.LockPriceField.Equals(value) != true)) {
                    this.LockPriceField = value;
                    this.RaisePropertyChanged("LockPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LockQty {
            get {
                return this.LockQtyField;
            }
            set {
                if ((this.LockQtyField.Equals(value) != true)) {
                    this.LockQtyField = value;
                    this.RaisePropertyChanged("LockQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LotNum {
            get {
                return this.LotNumField;
            }
            set {
                if ((object.ReferenceEquals(this.LotNumField, value) != true)) {
                    this.LotNumField = value;
                    this.RaisePropertyChanged("LotNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MOMsourceEst {
            get {
                return this.MOMsourceEstField;
            }
            set {
                if ((object.ReferenceEquals(this.MOMsourceEstField, value) != true)) {
                    this.MOMsourceEstField = value;
                    this.RaisePropertyChanged("MOMsourceEst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MOMsourceType {
            get {
                return this.MOMsourceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MOMsourceTypeField, value) != true)) {
                    this.MOMsourceTypeField = value;
                    this.RaisePropertyChanged("MOMsourceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MatCovered {
            get {
                return this.MatCoveredField;
            }
            set {
                if ((this.MatCoveredField.Equals(value) != true)) {
                    this.MatCoveredField = value;
                    this.RaisePropertyChanged("MatCovered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaterialDuration {
            get {
                return this.MaterialDurationField;
            }
            set {
                if ((this.MaterialDurationField.Equals(value) != true)) {
                    this.MaterialDurationField = value;
                    this.RaisePropertyChanged("MaterialDuration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialMod {
            get {
                return this.MaterialModField;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialModField, value) != true)) {
                    this.MaterialModField = value;
                    this.RaisePropertyChanged("MaterialMod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MiscCharges {
            get {
                return this.MiscChargesField;
            }
            set {
                if ((this.MiscChargesField.Equals(value) != true)) {
                    this.MiscChargesField = value;
                    this.RaisePropertyChanged("MiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MiscCovered {
            get {
                return this.MiscCoveredField;
            }
            set {
                if ((this.MiscCoveredField.Equals(value) != true)) {
                    this.MiscCoveredField = value;
                    this.RaisePropertyChanged("MiscCovered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MiscDuration {
            get {
                return this.MiscDurationField;
            }
            set {
                if ((this.MiscDurationField.Equals(value) != true)) {
                    this.MiscDurationField = value;
                    this.RaisePropertyChanged("MiscDuration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MktgCampaignID {
            get {
                return this.MktgCampaignIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MktgCampaignIDField, value) != true)) {
                    this.MktgCampaignIDField = value;
                    this.RaisePropertyChanged("MktgCampaignID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MktgCampaignIDCampDescription {
            get {
                return this.MktgCampaignIDCampDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.MktgCampaignIDCampDescriptionField, value) != true)) {
                    this.MktgCampaignIDCampDescriptionField = value;
                    this.RaisePropertyChanged("MktgCampaignIDCampDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MktgEvntEvntDescription {
            get {
                return this.MktgEvntEvntDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.MktgEvntEvntDescriptionField, value) != true)) {
                    this.MktgEvntEvntDescriptionField = value;
                    this.RaisePropertyChanged("MktgEvntEvntDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MktgEvntSeq {
            get {
                return this.MktgEvntSeqField;
            }
            set {
                if ((this.MktgEvntSeqField.Equals(value) != true)) {
                    this.MktgEvntSeqField = value;
                    this.RaisePropertyChanged("MktgEvntSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MultipleReleases {
            get {
                return this.MultipleReleasesField;
            }
            set {
                if ((this.MultipleReleasesField.Equals(value) != true)) {
                    this.MultipleReleasesField = value;
                    this.RaisePropertyChanged("MultipleReleases");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> NeedByDate {
            get {
                return this.NeedByDateField;
            }
            set {
                if ((this.NeedByDateField.Equals(value) != true)) {
                    this.NeedByDateField = value;
                    this.RaisePropertyChanged("NeedByDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OldOpenValue {
            get {
                return this.OldOpenValueField;
            }
            set {
                if ((this.OldOpenValueField.Equals(value) != true)) {
                    this.OldOpenValueField = value;
                    this.RaisePropertyChanged("OldOpenValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OldOurOpenQty {
            get {
                return this.OldOurOpenQtyField;
            }
            set {
                if ((this.OldOurOpenQtyField.Equals(value) != true)) {
                    this.OldOurOpenQtyField = value;
                    this.RaisePropertyChanged("OldOurOpenQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldProdCode {
            get {
                return this.OldProdCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OldProdCodeField, value) != true)) {
                    this.OldProdCodeField = value;
                    this.RaisePropertyChanged("OldProdCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OldSellingOpenQty {
            get {
                return this.OldSellingOpenQtyField;
            }
            set {
                if ((this.OldSellingOpenQtyField.Equals(value) != true)) {
                    this.OldSellingOpenQtyField = value;
                    this.RaisePropertyChanged("OldSellingOpenQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OnHandQuantity {
            get {
                return this.OnHandQuantityField;
            }
            set {
                if ((this.OnHandQuantityField.Equals(value) != true)) {
                    this.OnHandQuantityField = value;
                    this.RaisePropertyChanged("OnHandQuantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Onsite {
            get {
                return this.OnsiteField;
            }
            set {
                if ((this.OnsiteField.Equals(value) != true)) {
                    this.OnsiteField = value;
                    this.RaisePropertyChanged("Onsite");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenLine {
            get {
                return this.OpenLineField;
            }
            set {
                if ((this.OpenLineField.Equals(value) != true)) {
                    this.OpenLineField = value;
                    this.RaisePropertyChanged("OpenLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OrdBasedPrice {
            get {
                return this.OrdBasedPriceField;
            }
            set {
                if ((this.OrdBasedPriceField.Equals(value) != true)) {
                    this.OrdBasedPriceField = value;
                    this.RaisePropertyChanged("OrdBasedPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderComment {
            get {
                return this.OrderCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderCommentField, value) != true)) {
                    this.OrderCommentField = value;
                    this.RaisePropertyChanged("OrderComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderLine {
            get {
                return this.OrderLineField;
            }
            set {
                if ((this.OrderLineField.Equals(value) != true)) {
                    this.OrderLineField = value;
                    this.RaisePropertyChanged("OrderLine");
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
        public int OrderNumBTCustNum {
            get {
                return this.OrderNumBTCustNumField;
            }
            set {
                if ((this.OrderNumBTCustNumField.Equals(value) != true)) {
                    this.OrderNumBTCustNumField = value;
                    this.RaisePropertyChanged("OrderNumBTCustNum");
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
        public decimal OrderQty {
            get {
                return this.OrderQtyField;
            }
            set {
                if ((this.OrderQtyField.Equals(value) != true)) {
                    this.OrderQtyField = value;
                    this.RaisePropertyChanged("OrderQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrigWhyNoTax {
            get {
                return this.OrigWhyNoTaxField;
            }
            set {
                if ((object.ReferenceEquals(this.OrigWhyNoTaxField, value) != true)) {
                    this.OrigWhyNoTaxField = value;
                    this.RaisePropertyChanged("OrigWhyNoTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideDiscPriceList {
            get {
                return this.OverrideDiscPriceListField;
            }
            set {
                if ((this.OverrideDiscPriceListField.Equals(value) != true)) {
                    this.OverrideDiscPriceListField = value;
                    this.RaisePropertyChanged("OverrideDiscPriceList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverridePriceList {
            get {
                return this.OverridePriceListField;
            }
            set {
                if ((this.OverridePriceListField.Equals(value) != true)) {
                    this.OverridePriceListField = value;
                    this.RaisePropertyChanged("OverridePriceList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Overs {
            get {
                return this.OversField;
            }
            set {
                if ((this.OversField.Equals(value) != true)) {
                    this.OversField = value;
                    this.RaisePropertyChanged("Overs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OversUnitPrice {
            get {
                return this.OversUnitPriceField;
            }
            set {
                if ((this.OversUnitPriceField.Equals(value) != true)) {
                    this.OversUnitPriceField = value;
                    this.RaisePropertyChanged("OversUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POLine {
            get {
                return this.POLineField;
            }
            set {
                if ((object.ReferenceEquals(this.POLineField, value) != true)) {
                    this.POLineField = value;
                    this.RaisePropertyChanged("POLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POLineRef {
            get {
                return this.POLineRefField;
            }
            set {
                if ((object.ReferenceEquals(this.POLineRefField, value) != true)) {
                    this.POLineRefField = value;
                    this.RaisePropertyChanged("POLineRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartExists {
            get {
                return this.PartExistsField;
            }
            set {
                if ((this.PartExistsField.Equals(value) != true)) {
                    this.PartExistsField = value;
                    this.RaisePropertyChanged("PartExists");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNum {
            get {
                return this.PartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumField, value) != true)) {
                    this.PartNumField = value;
                    this.RaisePropertyChanged("PartNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumIUM {
            get {
                return this.PartNumIUMField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumIUMField, value) != true)) {
                    this.PartNumIUMField = value;
                    this.RaisePropertyChanged("PartNumIUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumPartDescription {
            get {
                return this.PartNumPartDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumPartDescriptionField, value) != true)) {
                    this.PartNumPartDescriptionField = value;
                    this.RaisePropertyChanged("PartNumPartDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumPricePerCode {
            get {
                return this.PartNumPricePerCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumPricePerCodeField, value) != true)) {
                    this.PartNumPricePerCodeField = value;
                    this.RaisePropertyChanged("PartNumPricePerCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumSalesUM {
            get {
                return this.PartNumSalesUMField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumSalesUMField, value) != true)) {
                    this.PartNumSalesUMField = value;
                    this.RaisePropertyChanged("PartNumSalesUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PartNumSellingFactor {
            get {
                return this.PartNumSellingFactorField;
            }
            set {
                if ((this.PartNumSellingFactorField.Equals(value) != true)) {
                    this.PartNumSellingFactorField = value;
                    this.RaisePropertyChanged("PartNumSellingFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartNumTrackDimension {
            get {
                return this.PartNumTrackDimensionField;
            }
            set {
                if ((this.PartNumTrackDimensionField.Equals(value) != true)) {
                    this.PartNumTrackDimensionField = value;
                    this.RaisePropertyChanged("PartNumTrackDimension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartNumTrackLots {
            get {
                return this.PartNumTrackLotsField;
            }
            set {
                if ((this.PartNumTrackLotsField.Equals(value) != true)) {
                    this.PartNumTrackLotsField = value;
                    this.RaisePropertyChanged("PartNumTrackLots");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartNumTrackSerialNum {
            get {
                return this.PartNumTrackSerialNumField;
            }
            set {
                if ((this.PartNumTrackSerialNumField.Equals(value) != true)) {
                    this.PartNumTrackSerialNumField = value;
                    this.RaisePropertyChanged("PartNumTrackSerialNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartTrackDimension {
            get {
                return this.PartTrackDimensionField;
            }
            set {
                if ((this.PartTrackDimensionField.Equals(value) != true)) {
                    this.PartTrackDimensionField = value;
                    this.RaisePropertyChanged("PartTrackDimension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartTrackLots {
            get {
                return this.PartTrackLotsField;
            }
            set {
                if ((this.PartTrackLotsField.Equals(value) != true)) {
                    this.PartTrackLotsField = value;
                    this.RaisePropertyChanged("PartTrackLots");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickListComment {
            get {
                return this.PickListCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.PickListCommentField, value) != true)) {
                    this.PickListCommentField = value;
                    this.RaisePropertyChanged("PickListComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PlanGUID {
            get {
                return this.PlanGUIDField;
            }
            set {
                if ((this.PlanGUIDField.Equals(value) != true)) {
                    this.PlanGUIDField = value;
                    this.RaisePropertyChanged("PlanGUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlanUserID {
            get {
                return this.PlanUserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PlanUserIDField, value) != true)) {
                    this.PlanUserIDField = value;
                    this.RaisePropertyChanged("PlanUserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrevPartNum {
            get {
                return this.PrevPartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PrevPartNumField, value) != true)) {
                    this.PrevPartNumField = value;
                    this.RaisePropertyChanged("PrevPartNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PrevSellQty {
            get {
                return this.PrevSellQtyField;
            }
            set {
                if ((this.PrevSellQtyField.Equals(value) != true)) {
                    this.PrevSellQtyField = value;
                    this.RaisePropertyChanged("PrevSellQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrevXPartNum {
            get {
                return this.PrevXPartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PrevXPartNumField, value) != true)) {
                    this.PrevXPartNumField = value;
                    this.RaisePropertyChanged("PrevXPartNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceGroupCode {
            get {
                return this.PriceGroupCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceGroupCodeField, value) != true)) {
                    this.PriceGroupCodeField = value;
                    this.RaisePropertyChanged("PriceGroupCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceListCode {
            get {
                return this.PriceListCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceListCodeField, value) != true)) {
                    this.PriceListCodeField = value;
                    this.RaisePropertyChanged("PriceListCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceListCodeDesc {
            get {
                return this.PriceListCodeDescField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceListCodeDescField, value) != true)) {
                    this.PriceListCodeDescField = value;
                    this.RaisePropertyChanged("PriceListCodeDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PricePerCode {
            get {
                return this.PricePerCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PricePerCodeField, value) != true)) {
                    this.PricePerCodeField = value;
                    this.RaisePropertyChanged("PricePerCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PricingQty {
            get {
                return this.PricingQtyField;
            }
            set {
                if ((this.PricingQtyField.Equals(value) != true)) {
                    this.PricingQtyField = value;
                    this.RaisePropertyChanged("PricingQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PricingValue {
            get {
                return this.PricingValueField;
            }
            set {
                if ((this.PricingValueField.Equals(value) != true)) {
                    this.PricingValueField = value;
                    this.RaisePropertyChanged("PricingValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProFormaInvComment {
            get {
                return this.ProFormaInvCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.ProFormaInvCommentField, value) != true)) {
                    this.ProFormaInvCommentField = value;
                    this.RaisePropertyChanged("ProFormaInvComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessCounterSale {
            get {
                return this.ProcessCounterSaleField;
            }
            set {
                if ((this.ProcessCounterSaleField.Equals(value) != true)) {
                    this.ProcessCounterSaleField = value;
                    this.RaisePropertyChanged("ProcessCounterSale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessQuickEntry {
            get {
                return this.ProcessQuickEntryField;
            }
            set {
                if ((this.ProcessQuickEntryField.Equals(value) != true)) {
                    this.ProcessQuickEntryField = value;
                    this.RaisePropertyChanged("ProcessQuickEntry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProdCode {
            get {
                return this.ProdCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProdCodeField, value) != true)) {
                    this.ProdCodeField = value;
                    this.RaisePropertyChanged("ProdCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProdCodeDescription {
            get {
                return this.ProdCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProdCodeDescriptionField, value) != true)) {
                    this.ProdCodeDescriptionField = value;
                    this.RaisePropertyChanged("ProdCodeDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProjectID {
            get {
                return this.ProjectIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectIDField, value) != true)) {
                    this.ProjectIDField = value;
                    this.RaisePropertyChanged("ProjectID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProjectIDDescription {
            get {
                return this.ProjectIDDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectIDDescriptionField, value) != true)) {
                    this.ProjectIDDescriptionField = value;
                    this.RaisePropertyChanged("ProjectIDDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuoteLine {
            get {
                return this.QuoteLineField;
            }
            set {
                if ((this.QuoteLineField.Equals(value) != true)) {
                    this.QuoteLineField = value;
                    this.RaisePropertyChanged("QuoteLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuoteNum {
            get {
                return this.QuoteNumField;
            }
            set {
                if ((this.QuoteNumField.Equals(value) != true)) {
                    this.QuoteNumField = value;
                    this.RaisePropertyChanged("QuoteNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuoteNumCurrencyCode {
            get {
                return this.QuoteNumCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteNumCurrencyCodeField, value) != true)) {
                    this.QuoteNumCurrencyCodeField = value;
                    this.RaisePropertyChanged("QuoteNumCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuoteQtyNum {
            get {
                return this.QuoteQtyNumField;
            }
            set {
                if ((this.QuoteQtyNumField.Equals(value) != true)) {
                    this.QuoteQtyNumField = value;
                    this.RaisePropertyChanged("QuoteQtyNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RMALine {
            get {
                return this.RMALineField;
            }
            set {
                if ((this.RMALineField.Equals(value) != true)) {
                    this.RMALineField = value;
                    this.RaisePropertyChanged("RMALine");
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
        public bool RelJob {
            get {
                return this.RelJobField;
            }
            set {
                if ((this.RelJobField.Equals(value) != true)) {
                    this.RelJobField = value;
                    this.RaisePropertyChanged("RelJob");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RelWasRecInvoiced {
            get {
                return this.RelWasRecInvoicedField;
            }
            set {
                if ((this.RelWasRecInvoicedField.Equals(value) != true)) {
                    this.RelWasRecInvoicedField = value;
                    this.RaisePropertyChanged("RelWasRecInvoiced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RenewalNbr {
            get {
                return this.RenewalNbrField;
            }
            set {
                if ((this.RenewalNbrField.Equals(value) != true)) {
                    this.RenewalNbrField = value;
                    this.RaisePropertyChanged("RenewalNbr");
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
        public System.Nullable<System.DateTime> RequestDate {
            get {
                return this.RequestDateField;
            }
            set {
                if ((this.RequestDateField.Equals(value) != true)) {
                    this.RequestDateField = value;
                    this.RaisePropertyChanged("RequestDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RespMessage {
            get {
                return this.RespMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.RespMessageField, value) != true)) {
                    this.RespMessageField = value;
                    this.RaisePropertyChanged("RespMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReverseCharge {
            get {
                return this.ReverseChargeField;
            }
            set {
                if ((this.ReverseChargeField.Equals(value) != true)) {
                    this.ReverseChargeField = value;
                    this.RaisePropertyChanged("ReverseCharge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevisionNum {
            get {
                return this.RevisionNumField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionNumField, value) != true)) {
                    this.RevisionNumField = value;
                    this.RaisePropertyChanged("RevisionNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Rework {
            get {
                return this.ReworkField;
            }
            set {
                if ((this.ReworkField.Equals(value) != true)) {
                    this.ReworkField = value;
                    this.RaisePropertyChanged("Rework");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1AdvanceBillBal {
            get {
                return this.Rpt1AdvanceBillBalField;
            }
            set {
                if ((this.Rpt1AdvanceBillBalField.Equals(value) != true)) {
                    this.Rpt1AdvanceBillBalField = value;
                    this.RaisePropertyChanged("Rpt1AdvanceBillBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1Discount {
            get {
                return this.Rpt1DiscountField;
            }
            set {
                if ((this.Rpt1DiscountField.Equals(value) != true)) {
                    this.Rpt1DiscountField = value;
                    this.RaisePropertyChanged("Rpt1Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DspDiscount {
            get {
                return this.Rpt1DspDiscountField;
            }
            set {
                if ((this.Rpt1DspDiscountField.Equals(value) != true)) {
                    this.Rpt1DspDiscountField = value;
                    this.RaisePropertyChanged("Rpt1DspDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DspUnitPrice {
            get {
                return this.Rpt1DspUnitPriceField;
            }
            set {
                if ((this.Rpt1DspUnitPriceField.Equals(value) != true)) {
                    this.Rpt1DspUnitPriceField = value;
                    this.RaisePropertyChanged("Rpt1DspUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1ExtPrice {
            get {
                return this.Rpt1ExtPriceField;
            }
            set {
                if ((this.Rpt1ExtPriceField.Equals(value) != true)) {
                    this.Rpt1ExtPriceField = value;
                    this.RaisePropertyChanged("Rpt1ExtPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1ExtPriceDtl {
            get {
                return this.Rpt1ExtPriceDtlField;
            }
            set {
                if ((this.Rpt1ExtPriceDtlField.Equals(value) != true)) {
                    this.Rpt1ExtPriceDtlField = value;
                    this.RaisePropertyChanged("Rpt1ExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InDiscount {
            get {
                return this.Rpt1InDiscountField;
            }
            set {
                if ((this.Rpt1InDiscountField.Equals(value) != true)) {
                    this.Rpt1InDiscountField = value;
                    this.RaisePropertyChanged("Rpt1InDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InExtPriceDtl {
            get {
                return this.Rpt1InExtPriceDtlField;
            }
            set {
                if ((this.Rpt1InExtPriceDtlField.Equals(value) != true)) {
                    this.Rpt1InExtPriceDtlField = value;
                    this.RaisePropertyChanged("Rpt1InExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InListPrice {
            get {
                return this.Rpt1InListPriceField;
            }
            set {
                if ((this.Rpt1InListPriceField.Equals(value) != true)) {
                    this.Rpt1InListPriceField = value;
                    this.RaisePropertyChanged("Rpt1InListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InMiscCharges {
            get {
                return this.Rpt1InMiscChargesField;
            }
            set {
                if ((this.Rpt1InMiscChargesField.Equals(value) != true)) {
                    this.Rpt1InMiscChargesField = value;
                    this.RaisePropertyChanged("Rpt1InMiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InOrdBasedPrice {
            get {
                return this.Rpt1InOrdBasedPriceField;
            }
            set {
                if ((this.Rpt1InOrdBasedPriceField.Equals(value) != true)) {
                    this.Rpt1InOrdBasedPriceField = value;
                    this.RaisePropertyChanged("Rpt1InOrdBasedPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InUnitPrice {
            get {
                return this.Rpt1InUnitPriceField;
            }
            set {
                if ((this.Rpt1InUnitPriceField.Equals(value) != true)) {
                    this.Rpt1InUnitPriceField = value;
                    this.RaisePropertyChanged("Rpt1InUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1LessDiscount {
            get {
                return this.Rpt1LessDiscountField;
            }
            set {
                if ((this.Rpt1LessDiscountField.Equals(value) != true)) {
                    this.Rpt1LessDiscountField = value;
                    this.RaisePropertyChanged("Rpt1LessDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1ListPrice {
            get {
                return this.Rpt1ListPriceField;
            }
            set {
                if ((this.Rpt1ListPriceField.Equals(value) != true)) {
                    this.Rpt1ListPriceField = value;
                    this.RaisePropertyChanged("Rpt1ListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1MiscCharges {
            get {
                return this.Rpt1MiscChargesField;
            }
            set {
                if ((this.Rpt1MiscChargesField.Equals(value) != true)) {
                    this.Rpt1MiscChargesField = value;
                    this.RaisePropertyChanged("Rpt1MiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1OrdBasedPrice {
            get {
                return this.Rpt1OrdBasedPriceField;
            }
            set {
                if ((this.Rpt1OrdBasedPriceField.Equals(value) != true)) {
                    this.Rpt1OrdBasedPriceField = value;
                    this.RaisePropertyChanged("Rpt1OrdBasedPrice");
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
        public decimal Rpt1TotalPrice {
            get {
                return this.Rpt1TotalPriceField;
            }
            set {
                if ((this.Rpt1TotalPriceField.Equals(value) != true)) {
                    this.Rpt1TotalPriceField = value;
                    this.RaisePropertyChanged("Rpt1TotalPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1UnitPrice {
            get {
                return this.Rpt1UnitPriceField;
            }
            set {
                if ((this.Rpt1UnitPriceField.Equals(value) != true)) {
                    this.Rpt1UnitPriceField = value;
                    this.RaisePropertyChanged("Rpt1UnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2AdvanceBillBal {
            get {
                return this.Rpt2AdvanceBillBalField;
            }
            set {
                if ((this.Rpt2AdvanceBillBalField.Equals(value) != true)) {
                    this.Rpt2AdvanceBillBalField = value;
                    this.RaisePropertyChanged("Rpt2AdvanceBillBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2Discount {
            get {
                return this.Rpt2DiscountField;
            }
            set {
                if ((this.Rpt2DiscountField.Equals(value) != true)) {
                    this.Rpt2DiscountField = value;
                    this.RaisePropertyChanged("Rpt2Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DspDiscount {
            get {
                return this.Rpt2DspDiscountField;
            }
            set {
                if ((this.Rpt2DspDiscountField.Equals(value) != true)) {
                    this.Rpt2DspDiscountField = value;
                    this.RaisePropertyChanged("Rpt2DspDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DspUnitPrice {
            get {
                return this.Rpt2DspUnitPriceField;
            }
            set {
                if ((this.Rpt2DspUnitPriceField.Equals(value) != true)) {
                    this.Rpt2DspUnitPriceField = value;
                    this.RaisePropertyChanged("Rpt2DspUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2ExtPrice {
            get {
                return this.Rpt2ExtPriceField;
            }
            set {
                if ((this.Rpt2ExtPriceField.Equals(value) != true)) {
                    this.Rpt2ExtPriceField = value;
                    this.RaisePropertyChanged("Rpt2ExtPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2ExtPriceDtl {
            get {
                return this.Rpt2ExtPriceDtlField;
            }
            set {
                if ((this.Rpt2ExtPriceDtlField.Equals(value) != true)) {
                    this.Rpt2ExtPriceDtlField = value;
                    this.RaisePropertyChanged("Rpt2ExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InDiscount {
            get {
                return this.Rpt2InDiscountField;
            }
            set {
                if ((this.Rpt2InDiscountField.Equals(value) != true)) {
                    this.Rpt2InDiscountField = value;
                    this.RaisePropertyChanged("Rpt2InDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InExtPriceDtl {
            get {
                return this.Rpt2InExtPriceDtlField;
            }
            set {
                if ((this.Rpt2InExtPriceDtlField.Equals(value) != true)) {
                    this.Rpt2InExtPriceDtlField = value;
                    this.RaisePropertyChanged("Rpt2InExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InListPrice {
            get {
                return this.Rpt2InListPriceField;
            }
            set {
                if ((this.Rpt2InListPriceField.Equals(value) != true)) {
                    this.Rpt2InListPriceField = value;
                    this.RaisePropertyChanged("Rpt2InListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InMiscCharges {
            get {
                return this.Rpt2InMiscChargesField;
            }
            set {
                if ((this.Rpt2InMiscChargesField.Equals(value) != true)) {
                    this.Rpt2InMiscChargesField = value;
                    this.RaisePropertyChanged("Rpt2InMiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InOrdBasedPrice {
            get {
                return this.Rpt2InOrdBasedPriceField;
            }
            set {
                if ((this.Rpt2InOrdBasedPriceField.Equals(value) != true)) {
                    this.Rpt2InOrdBasedPriceField = value;
                    this.RaisePropertyChanged("Rpt2InOrdBasedPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InUnitPrice {
            get {
                return this.Rpt2InUnitPriceField;
            }
            set {
                if ((this.Rpt2InUnitPriceField.Equals(value) != true)) {
                    this.Rpt2InUnitPriceField = value;
                    this.RaisePropertyChanged("Rpt2InUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2LessDiscount {
            get {
                return this.Rpt2LessDiscountField;
            }
            set {
                if ((this.Rpt2LessDiscountField.Equals(value) != true)) {
                    this.Rpt2LessDiscountField = value;
                    this.RaisePropertyChanged("Rpt2LessDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2ListPrice {
            get {
                return this.Rpt2ListPriceField;
            }
            set {
                if ((this.Rpt2ListPriceField.Equals(value) != true)) {
                    this.Rpt2ListPriceField = value;
                    this.RaisePropertyChanged("Rpt2ListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2MiscCharges {
            get {
                return this.Rpt2MiscChargesField;
            }
            set {
                if ((this.Rpt2MiscChargesField.Equals(value) != true)) {
                    this.Rpt2MiscChargesField = value;
                    this.RaisePropertyChanged("Rpt2MiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2OrdBasedPrice {
            get {
                return this.Rpt2OrdBasedPriceField;
            }
            set {
                if ((this.Rpt2OrdBasedPriceField.Equals(value) != true)) {
                    this.Rpt2OrdBasedPriceField = value;
                    this.RaisePropertyChanged("Rpt2OrdBasedPrice");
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
        public decimal Rpt2TotalPrice {
            get {
                return this.Rpt2TotalPriceField;
            }
            set {
                if ((this.Rpt2TotalPriceField.Equals(value) != true)) {
                    this.Rpt2TotalPriceField = value;
                    this.RaisePropertyChanged("Rpt2TotalPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2UnitPrice {
            get {
                return this.Rpt2UnitPriceField;
            }
            set {
                if ((this.Rpt2UnitPriceField.Equals(value) != true)) {
                    this.Rpt2UnitPriceField = value;
                    this.RaisePropertyChanged("Rpt2UnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3AdvanceBillBal {
            get {
                return this.Rpt3AdvanceBillBalField;
            }
            set {
                if ((this.Rpt3AdvanceBillBalField.Equals(value) != true)) {
                    this.Rpt3AdvanceBillBalField = value;
                    this.RaisePropertyChanged("Rpt3AdvanceBillBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3Discount {
            get {
                return this.Rpt3DiscountField;
            }
            set {
                if ((this.Rpt3DiscountField.Equals(value) != true)) {
                    this.Rpt3DiscountField = value;
                    this.RaisePropertyChanged("Rpt3Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DspDiscount {
            get {
                return this.Rpt3DspDiscountField;
            }
            set {
                if ((this.Rpt3DspDiscountField.Equals(value) != true)) {
                    this.Rpt3DspDiscountField = value;
                    this.RaisePropertyChanged("Rpt3DspDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DspUnitPrice {
            get {
                return this.Rpt3DspUnitPriceField;
            }
            set {
                if ((this.Rpt3DspUnitPriceField.Equals(value) != true)) {
                    this.Rpt3DspUnitPriceField = value;
                    this.RaisePropertyChanged("Rpt3DspUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3ExtPrice {
            get {
                return this.Rpt3ExtPriceField;
            }
            set {
                if ((this.Rpt3ExtPriceField.Equals(value) != true)) {
                    this.Rpt3ExtPriceField = value;
                    this.RaisePropertyChanged("Rpt3ExtPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3ExtPriceDtl {
            get {
                return this.Rpt3ExtPriceDtlField;
            }
            set {
                if ((this.Rpt3ExtPriceDtlField.Equals(value) != true)) {
                    this.Rpt3ExtPriceDtlField = value;
                    this.RaisePropertyChanged("Rpt3ExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InDiscount {
            get {
                return this.Rpt3InDiscountField;
            }
            set {
                if ((this.Rpt3InDiscountField.Equals(value) != true)) {
                    this.Rpt3InDiscountField = value;
                    this.RaisePropertyChanged("Rpt3InDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InExtPriceDtl {
            get {
                return this.Rpt3InExtPriceDtlField;
            }
            set {
                if ((this.Rpt3InExtPriceDtlField.Equals(value) != true)) {
                    this.Rpt3InExtPriceDtlField = value;
                    this.RaisePropertyChanged("Rpt3InExtPriceDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InListPrice {
            get {
                return this.Rpt3InListPriceField;
            }
            set {
                if ((this.Rpt3InListPriceField.Equals(value) != true)) {
                    this.Rpt3InListPriceField = value;
                    this.RaisePropertyChanged("Rpt3InListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InMiscCharges {
            get {
                return this.Rpt3InMiscChargesField;
            }
            set {
                if ((this.Rpt3InMiscChargesField.Equals(value) != true)) {
                    this.Rpt3InMiscChargesField = value;
                    this.RaisePropertyChanged("Rpt3InMiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InOrdBasedPrice {
            get {
                return this.Rpt3InOrdBasedPriceField;
            }
            set {
                if ((this.Rpt3InOrdBasedPriceField.Equals(value) != true)) {
                    this.Rpt3InOrdBasedPriceField = value;
                    this.RaisePropertyChanged("Rpt3InOrdBasedPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InUnitPrice {
            get {
                return this.Rpt3InUnitPriceField;
            }
            set {
                if ((this.Rpt3InUnitPriceField.Equals(value) != true)) {
                    this.Rpt3InUnitPriceField = value;
                    this.RaisePropertyChanged("Rpt3InUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3LessDiscount {
            get {
                return this.Rpt3LessDiscountField;
            }
            set {
                if ((this.Rpt3LessDiscountField.Equals(value) != true)) {
                    this.Rpt3LessDiscountField = value;
                    this.RaisePropertyChanged("Rpt3LessDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3ListPrice {
            get {
                return this.Rpt3ListPriceField;
            }
            set {
                if ((this.Rpt3ListPriceField.Equals(value) != true)) {
                    this.Rpt3ListPriceField = value;
                    this.RaisePropertyChanged("Rpt3ListPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3MiscCharges {
            get {
                return this.Rpt3MiscChargesField;
            }
            set {
                if ((this.Rpt3MiscChargesField.Equals(value) != true)) {
                    this.Rpt3MiscChargesField = value;
                    this.RaisePropertyChanged("Rpt3MiscCharges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3OrdBasedPrice {
            get {
                return this.Rpt3OrdBasedPriceField;
            }
            set {
                if ((this.Rpt3OrdBasedPriceField.Equals(value) != true)) {
                    this.Rpt3OrdBasedPriceField = value;
                    this.RaisePropertyChanged("Rpt3OrdBasedPrice");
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
        public decimal Rpt3TotalPrice {
            get {
                return this.Rpt3TotalPriceField;
            }
            set {
                if ((this.Rpt3TotalPriceField.Equals(value) != true)) {
                    this.Rpt3TotalPriceField = value;
                    this.RaisePropertyChanged("Rpt3TotalPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3UnitPrice {
            get {
                return this.Rpt3UnitPriceField;
            }
            set {
                if ((this.Rpt3UnitPriceField.Equals(value) != true)) {
                    this.Rpt3UnitPriceField = value;
                    this.RaisePropertyChanged("Rpt3UnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesCatID {
            get {
                return this.SalesCatIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesCatIDField, value) != true)) {
                    this.SalesCatIDField = value;
                    this.RaisePropertyChanged("SalesCatID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesCatIDDescription {
            get {
                return this.SalesCatIDDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesCatIDDescriptionField, value) != true)) {
                    this.SalesCatIDDescriptionField = value;
                    this.RaisePropertyChanged("SalesCatIDDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepName1 {
            get {
                return this.SalesRepName1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepName1Field, value) != true)) {
                    this.SalesRepName1Field = value;
                    this.RaisePropertyChanged("SalesRepName1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepName2 {
            get {
                return this.SalesRepName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepName2Field, value) != true)) {
                    this.SalesRepName2Field = value;
                    this.RaisePropertyChanged("SalesRepName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepName3 {
            get {
                return this.SalesRepName3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepName3Field, value) != true)) {
                    this.SalesRepName3Field = value;
                    this.RaisePropertyChanged("SalesRepName3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepName4 {
            get {
                return this.SalesRepName4Field;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepName4Field, value) != true)) {
                    this.SalesRepName4Field = value;
                    this.RaisePropertyChanged("SalesRepName4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepName5 {
            get {
                return this.SalesRepName5Field;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepName5Field, value) != true)) {
                    this.SalesRepName5Field = value;
                    this.RaisePropertyChanged("SalesRepName5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesUM {
            get {
                return this.SalesUMField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesUMField, value) != true)) {
                    this.SalesUMField = value;
                    this.RaisePropertyChanged("SalesUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SchedJob {
            get {
                return this.SchedJobField;
            }
            set {
                if ((this.SchedJobField.Equals(value) != true)) {
                    this.SchedJobField = value;
                    this.RaisePropertyChanged("SchedJob");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingFactor {
            get {
                return this.SellingFactorField;
            }
            set {
                if ((this.SellingFactorField.Equals(value) != true)) {
                    this.SellingFactorField = value;
                    this.RaisePropertyChanged("SellingFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellingFactorDirection {
            get {
                return this.SellingFactorDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.SellingFactorDirectionField, value) != true)) {
                    this.SellingFactorDirectionField = value;
                    this.RaisePropertyChanged("SellingFactorDirection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingQuantity {
            get {
                return this.SellingQuantityField;
            }
            set {
                if ((this.SellingQuantityField.Equals(value) != true)) {
                    this.SellingQuantityField = value;
                    this.RaisePropertyChanged("SellingQuantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipComment {
            get {
                return this.ShipCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipCommentField, value) != true)) {
                    this.ShipCommentField = value;
                    this.RaisePropertyChanged("ShipComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipLineComplete {
            get {
                return this.ShipLineCompleteField;
            }
            set {
                if ((this.ShipLineCompleteField.Equals(value) != true)) {
                    this.ShipLineCompleteField = value;
                    this.RaisePropertyChanged("ShipLineComplete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmartString {
            get {
                return this.SmartStringField;
            }
            set {
                if ((object.ReferenceEquals(this.SmartStringField, value) != true)) {
                    this.SmartStringField = value;
                    this.RaisePropertyChanged("SmartString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartStringProcessed {
            get {
                return this.SmartStringProcessedField;
            }
            set {
                if ((this.SmartStringProcessedField.Equals(value) != true)) {
                    this.SmartStringProcessedField = value;
                    this.RaisePropertyChanged("SmartStringProcessed");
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
        public bool TMBilling {
            get {
                return this.TMBillingField;
            }
            set {
                if ((this.TMBillingField.Equals(value) != true)) {
                    this.TMBillingField = value;
                    this.RaisePropertyChanged("TMBilling");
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
        public string TaxCatID {
            get {
                return this.TaxCatIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxCatIDField, value) != true)) {
                    this.TaxCatIDField = value;
                    this.RaisePropertyChanged("TaxCatID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxCatIDDescription {
            get {
                return this.TaxCatIDDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxCatIDDescriptionField, value) != true)) {
                    this.TaxCatIDDescriptionField = value;
                    this.RaisePropertyChanged("TaxCatIDDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ThisOrderInvtyQty {
            get {
                return this.ThisOrderInvtyQtyField;
            }
            set {
                if ((this.ThisOrderInvtyQtyField.Equals(value) != true)) {
                    this.ThisOrderInvtyQtyField = value;
                    this.RaisePropertyChanged("ThisOrderInvtyQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalPrice {
            get {
                return this.TotalPriceField;
            }
            set {
                if ((this.TotalPriceField.Equals(value) != true)) {
                    this.TotalPriceField = value;
                    this.RaisePropertyChanged("TotalPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalReleases {
            get {
                return this.TotalReleasesField;
            }
            set {
                if ((this.TotalReleasesField.Equals(value) != true)) {
                    this.TotalReleasesField = value;
                    this.RaisePropertyChanged("TotalReleases");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalShipped {
            get {
                return this.TotalShippedField;
            }
            set {
                if ((this.TotalShippedField.Equals(value) != true)) {
                    this.TotalShippedField = value;
                    this.RaisePropertyChanged("TotalShipped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Unders {
            get {
                return this.UndersField;
            }
            set {
                if ((this.UndersField.Equals(value) != true)) {
                    this.UndersField = value;
                    this.RaisePropertyChanged("Unders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UndersPct {
            get {
                return this.UndersPctField;
            }
            set {
                if ((this.UndersPctField.Equals(value) != true)) {
                    this.UndersPctField = value;
                    this.RaisePropertyChanged("UndersPct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnitPrice {
            get {
                return this.UnitPriceField;
            }
            set {
                if ((this.UnitPriceField.Equals(value) != true)) {
                    this.UnitPriceField = value;
                    this.RaisePropertyChanged("UnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VoidLine {
            get {
                return this.VoidLineField;
            }
            set {
                if ((this.VoidLineField.Equals(value) != true)) {
                    this.VoidLineField = value;
                    this.RaisePropertyChanged("VoidLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseCode {
            get {
                return this.WarehouseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarehouseCodeField, value) != true)) {
                    this.WarehouseCodeField = value;
                    this.RaisePropertyChanged("WarehouseCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseDesc {
            get {
                return this.WarehouseDescField;
            }
            set {
                if ((object.ReferenceEquals(this.WarehouseDescField, value) != true)) {
                    this.WarehouseDescField = value;
                    this.RaisePropertyChanged("WarehouseDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Warranty {
            get {
                return this.WarrantyField;
            }
            set {
                if ((this.WarrantyField.Equals(value) != true)) {
                    this.WarrantyField = value;
                    this.RaisePropertyChanged("Warranty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantyCode {
            get {
                return this.WarrantyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantyCodeField, value) != true)) {
                    this.WarrantyCodeField = value;
                    this.RaisePropertyChanged("WarrantyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantyCodeWarrDescription {
            get {
                return this.WarrantyCodeWarrDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantyCodeWarrDescriptionField, value) != true)) {
                    this.WarrantyCodeWarrDescriptionField = value;
                    this.RaisePropertyChanged("WarrantyCodeWarrDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantyComment {
            get {
                return this.WarrantyCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantyCommentField, value) != true)) {
                    this.WarrantyCommentField = value;
                    this.RaisePropertyChanged("WarrantyComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XPartNum {
            get {
                return this.XPartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.XPartNumField, value) != true)) {
                    this.XPartNumField = value;
                    this.RaisePropertyChanged("XPartNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRevisionNum {
            get {
                return this.XRevisionNumField;
            }
            set {
                if ((object.ReferenceEquals(this.XRevisionNumField, value) != true)) {
                    this.XRevisionNumField = value;
                    this.RaisePropertyChanged("XRevisionNum");
                }
            }
        }
    }
}
