namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class LineItemAPIOType {
        
        private InvoiceVerificationBuyerType buyerField;
        
        private VendorType vendorField;
        
        private TaxOverride taxOverrideField;
        
        private ImpositionToProcess[] impositionToProcessField;
        
        private JurisdictionOverride[] jurisdictionOverrideField;
        
        private SitusOverride situsOverrideField;
        
        private Purchase purchaseField;
        
        private CommodityCode commodityCodeField;
        
        private MeasureType quantityField;
        
        private MeasureType weightField;
        
        private MeasureType volumeField;
        
        private SupplementaryUnitType supplementaryUnitField;
        
        private CurrencyAmountType statisticalValueField;
        
        private decimal freightField;
        
        private bool freightFieldSpecified;
        
        private decimal unitPriceField;
        
        private bool unitPriceFieldSpecified;
        
        private decimal extendedPriceField;
        
        private bool extendedPriceFieldSpecified;
        
        private decimal chargedTaxField;
        
        private bool chargedTaxFieldSpecified;
        
        private bool outsideThresholdField;
        
        private bool outsideThresholdFieldSpecified;
        
        private decimal varianceField;
        
        private bool varianceFieldSpecified;
        
        private decimal amountBilledToDateField;
        
        private bool amountBilledToDateFieldSpecified;
        
        private TaxesType[] taxesField;
        
        private decimal totalTaxField;
        
        private bool totalTaxFieldSpecified;
        
        private FlexibleFields flexibleFieldsField;
        
        private ReturnsFields returnsFieldsField;
        
        private AssistedParametersTypeAssistedParameter[] assistedParametersField;
        
        private LineItemAPIOType[] lineItemField;
        
        private string lineItemNumberField;
        
        private string lineItemIdField;
        
        private System.DateTime taxDateField;
        
        private bool taxDateFieldSpecified;
        
        private bool isMulticomponentField;
        
        private bool isMulticomponentFieldSpecified;
        
        private string locationCodeField;
        
        private DeliveryTermCodeType deliveryTermField;
        
        private bool deliveryTermFieldSpecified;
        
        private System.DateTime postingDateField;
        
        private bool postingDateFieldSpecified;
        
        private string costCenterField;
        
        private string departmentCodeField;
        
        private string generalLedgerAccountField;
        
        private string materialCodeField;
        
        private string projectNumberField;
        
        private string usageField;
        
        private string usageClassField;
        
        private string vendorSKUField;
        
        private string countryOfOriginISOCodeField;
        
        private string modeOfTransportField;
        
        private string natureOfTransactionField;
        
        private string intrastatCommodityCodeField;
        
        private string netMassKilogramsField;
        
        private bool taxIncludedIndicatorField;
        
        private bool taxIncludedIndicatorFieldSpecified;
        
        private ProcurementTransactionType transactionTypeField;
        
        private bool transactionTypeFieldSpecified;
        
        private SimplificationCodeType simplificationCodeField;
        
        private bool simplificationCodeFieldSpecified;
        
        private System.DateTime recoverableDateField;
        
        private bool recoverableDateFieldSpecified;
        
        private decimal blockingOverridePercentField;
        
        private bool blockingOverridePercentFieldSpecified;
        
        private decimal partialExemptRecoverableOverridePercentField;
        
        private bool partialExemptRecoverableOverridePercentFieldSpecified;
        
        private PointOfTitleTransferCodeType titleTransferField;
        
        private bool titleTransferFieldSpecified;
        
        private ChainTransactionPhaseCodeType chainTransactionPhaseField;
        
        private bool chainTransactionPhaseFieldSpecified;
        
        private string exportProcedureField;
        
        private SyncronizationCodeType syncTypeField;
        
        private bool syncTypeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvoiceVerificationBuyerType Buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VendorType Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TaxOverride TaxOverride {
            get {
                return this.taxOverrideField;
            }
            set {
                this.taxOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImpositionToProcess", Order=3)]
        public ImpositionToProcess[] ImpositionToProcess {
            get {
                return this.impositionToProcessField;
            }
            set {
                this.impositionToProcessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("JurisdictionOverride", Order=4)]
        public JurisdictionOverride[] JurisdictionOverride {
            get {
                return this.jurisdictionOverrideField;
            }
            set {
                this.jurisdictionOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SitusOverride SitusOverride {
            get {
                return this.situsOverrideField;
            }
            set {
                this.situsOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Purchase Purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CommodityCode CommodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public MeasureType Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public MeasureType Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public MeasureType Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public SupplementaryUnitType SupplementaryUnit {
            get {
                return this.supplementaryUnitField;
            }
            set {
                this.supplementaryUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public CurrencyAmountType StatisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal Freight {
            get {
                return this.freightField;
            }
            set {
                this.freightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightSpecified {
            get {
                return this.freightFieldSpecified;
            }
            set {
                this.freightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPriceSpecified {
            get {
                return this.unitPriceFieldSpecified;
            }
            set {
                this.unitPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedPriceSpecified {
            get {
                return this.extendedPriceFieldSpecified;
            }
            set {
                this.extendedPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public decimal ChargedTax {
            get {
                return this.chargedTaxField;
            }
            set {
                this.chargedTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargedTaxSpecified {
            get {
                return this.chargedTaxFieldSpecified;
            }
            set {
                this.chargedTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool OutsideThreshold {
            get {
                return this.outsideThresholdField;
            }
            set {
                this.outsideThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutsideThresholdSpecified {
            get {
                return this.outsideThresholdFieldSpecified;
            }
            set {
                this.outsideThresholdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public decimal Variance {
            get {
                return this.varianceField;
            }
            set {
                this.varianceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarianceSpecified {
            get {
                return this.varianceFieldSpecified;
            }
            set {
                this.varianceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public decimal AmountBilledToDate {
            get {
                return this.amountBilledToDateField;
            }
            set {
                this.amountBilledToDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountBilledToDateSpecified {
            get {
                return this.amountBilledToDateFieldSpecified;
            }
            set {
                this.amountBilledToDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Taxes", Order=20)]
        public TaxesType[] Taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public decimal TotalTax {
            get {
                return this.totalTaxField;
            }
            set {
                this.totalTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTaxSpecified {
            get {
                return this.totalTaxFieldSpecified;
            }
            set {
                this.totalTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public FlexibleFields FlexibleFields {
            get {
                return this.flexibleFieldsField;
            }
            set {
                this.flexibleFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public ReturnsFields ReturnsFields {
            get {
                return this.returnsFieldsField;
            }
            set {
                this.returnsFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AssistedParameter", IsNullable=false)]
        public AssistedParametersTypeAssistedParameter[] AssistedParameters {
            get {
                return this.assistedParametersField;
            }
            set {
                this.assistedParametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineItem", Order=25)]
        public LineItemAPIOType[] LineItem {
            get {
                return this.lineItemField;
            }
            set {
                this.lineItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string lineItemNumber {
            get {
                return this.lineItemNumberField;
            }
            set {
                this.lineItemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lineItemId {
            get {
                return this.lineItemIdField;
            }
            set {
                this.lineItemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime taxDate {
            get {
                return this.taxDateField;
            }
            set {
                this.taxDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxDateSpecified {
            get {
                return this.taxDateFieldSpecified;
            }
            set {
                this.taxDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isMulticomponent {
            get {
                return this.isMulticomponentField;
            }
            set {
                this.isMulticomponentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMulticomponentSpecified {
            get {
                return this.isMulticomponentFieldSpecified;
            }
            set {
                this.isMulticomponentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string locationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeliveryTermCodeType deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryTermSpecified {
            get {
                return this.deliveryTermFieldSpecified;
            }
            set {
                this.deliveryTermFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime postingDate {
            get {
                return this.postingDateField;
            }
            set {
                this.postingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postingDateSpecified {
            get {
                return this.postingDateFieldSpecified;
            }
            set {
                this.postingDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string costCenter {
            get {
                return this.costCenterField;
            }
            set {
                this.costCenterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string departmentCode {
            get {
                return this.departmentCodeField;
            }
            set {
                this.departmentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generalLedgerAccount {
            get {
                return this.generalLedgerAccountField;
            }
            set {
                this.generalLedgerAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string materialCode {
            get {
                return this.materialCodeField;
            }
            set {
                this.materialCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string projectNumber {
            get {
                return this.projectNumberField;
            }
            set {
                this.projectNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string usageClass {
            get {
                return this.usageClassField;
            }
            set {
                this.usageClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vendorSKU {
            get {
                return this.vendorSKUField;
            }
            set {
                this.vendorSKUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string countryOfOriginISOCode {
            get {
                return this.countryOfOriginISOCodeField;
            }
            set {
                this.countryOfOriginISOCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string modeOfTransport {
            get {
                return this.modeOfTransportField;
            }
            set {
                this.modeOfTransportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string intrastatCommodityCode {
            get {
                return this.intrastatCommodityCodeField;
            }
            set {
                this.intrastatCommodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string netMassKilograms {
            get {
                return this.netMassKilogramsField;
            }
            set {
                this.netMassKilogramsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool taxIncludedIndicator {
            get {
                return this.taxIncludedIndicatorField;
            }
            set {
                this.taxIncludedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxIncludedIndicatorSpecified {
            get {
                return this.taxIncludedIndicatorFieldSpecified;
            }
            set {
                this.taxIncludedIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ProcurementTransactionType transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transactionTypeSpecified {
            get {
                return this.transactionTypeFieldSpecified;
            }
            set {
                this.transactionTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SimplificationCodeType simplificationCode {
            get {
                return this.simplificationCodeField;
            }
            set {
                this.simplificationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool simplificationCodeSpecified {
            get {
                return this.simplificationCodeFieldSpecified;
            }
            set {
                this.simplificationCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime recoverableDate {
            get {
                return this.recoverableDateField;
            }
            set {
                this.recoverableDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recoverableDateSpecified {
            get {
                return this.recoverableDateFieldSpecified;
            }
            set {
                this.recoverableDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal blockingOverridePercent {
            get {
                return this.blockingOverridePercentField;
            }
            set {
                this.blockingOverridePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockingOverridePercentSpecified {
            get {
                return this.blockingOverridePercentFieldSpecified;
            }
            set {
                this.blockingOverridePercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal partialExemptRecoverableOverridePercent {
            get {
                return this.partialExemptRecoverableOverridePercentField;
            }
            set {
                this.partialExemptRecoverableOverridePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partialExemptRecoverableOverridePercentSpecified {
            get {
                return this.partialExemptRecoverableOverridePercentFieldSpecified;
            }
            set {
                this.partialExemptRecoverableOverridePercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PointOfTitleTransferCodeType titleTransfer {
            get {
                return this.titleTransferField;
            }
            set {
                this.titleTransferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool titleTransferSpecified {
            get {
                return this.titleTransferFieldSpecified;
            }
            set {
                this.titleTransferFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ChainTransactionPhaseCodeType chainTransactionPhase {
            get {
                return this.chainTransactionPhaseField;
            }
            set {
                this.chainTransactionPhaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chainTransactionPhaseSpecified {
            get {
                return this.chainTransactionPhaseFieldSpecified;
            }
            set {
                this.chainTransactionPhaseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string exportProcedure {
            get {
                return this.exportProcedureField;
            }
            set {
                this.exportProcedureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SyncronizationCodeType syncType {
            get {
                return this.syncTypeField;
            }
            set {
                this.syncTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool syncTypeSpecified {
            get {
                return this.syncTypeFieldSpecified;
            }
            set {
                this.syncTypeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccrualSyncResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReversalResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ARBillingSyncResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(APInvoiceSyncResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RollbackResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionExistsResponseType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class TaxSynchronizationResponseType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class DeleteResponseType : TaxSynchronizationResponseType {
        
        private string transactionIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string transactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class AccrualSyncResponseType : TaxSynchronizationResponseType {
        
        private CurrencyType currencyField;
        
        private CurrencyType originalCurrencyField;
        
        private BuyerType buyerField;
        
        private VendorType vendorField;
        
        private TaxOverride taxOverrideField;
        
        private ImpositionToProcess[] impositionToProcessField;
        
        private JurisdictionOverride[] jurisdictionOverrideField;
        
        private SitusOverride situsOverrideField;
        
        private decimal chargedTaxField;
        
        private bool chargedTaxFieldSpecified;
        
        private decimal subTotalField;
        
        private bool subTotalFieldSpecified;
        
        private decimal totalField;
        
        private bool totalFieldSpecified;
        
        private decimal totalTaxField;
        
        private bool totalTaxFieldSpecified;
        
        private AccrualSyncResponseTypeLineItem[] lineItemField;
        
        private string documentNumberField;
        
        private string documentTypeField;
        
        private string billingTypeField;
        
        private string orderTypeField;
        
        private System.DateTime postingDateField;
        
        private bool postingDateFieldSpecified;
        
        private string locationCodeField;
        
        private bool returnAssistedParametersIndicatorField;
        
        private bool returnAssistedParametersIndicatorFieldSpecified;
        
        private bool returnGeneratedLineItemsIndicatorField;
        
        private bool returnGeneratedLineItemsIndicatorFieldSpecified;
        
        private DeliveryTermCodeType deliveryTermField;
        
        private bool deliveryTermFieldSpecified;
        
        private System.DateTime documentDateField;
        
        private bool documentDateFieldSpecified;
        
        private string transactionIdField;
        
        private ProcurementTransactionType transactionTypeField;
        
        private bool transactionTypeFieldSpecified;
        
        private System.DateTime recoverableDateField;
        
        private bool recoverableDateFieldSpecified;
        
        private bool roundAtLineLevelField;
        
        private bool roundAtLineLevelFieldSpecified;
        
        private System.DateTime paymentDateField;
        
        private bool paymentDateFieldSpecified;
        
        private string documentSequenceIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CurrencyType Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CurrencyType OriginalCurrency {
            get {
                return this.originalCurrencyField;
            }
            set {
                this.originalCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BuyerType Buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VendorType Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TaxOverride TaxOverride {
            get {
                return this.taxOverrideField;
            }
            set {
                this.taxOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImpositionToProcess", Order=5)]
        public ImpositionToProcess[] ImpositionToProcess {
            get {
                return this.impositionToProcessField;
            }
            set {
                this.impositionToProcessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("JurisdictionOverride", Order=6)]
        public JurisdictionOverride[] JurisdictionOverride {
            get {
                return this.jurisdictionOverrideField;
            }
            set {
                this.jurisdictionOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public SitusOverride SitusOverride {
            get {
                return this.situsOverrideField;
            }
            set {
                this.situsOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal ChargedTax {
            get {
                return this.chargedTaxField;
            }
            set {
                this.chargedTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargedTaxSpecified {
            get {
                return this.chargedTaxFieldSpecified;
            }
            set {
                this.chargedTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal SubTotal {
            get {
                return this.subTotalField;
            }
            set {
                this.subTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubTotalSpecified {
            get {
                return this.subTotalFieldSpecified;
            }
            set {
                this.subTotalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalSpecified {
            get {
                return this.totalFieldSpecified;
            }
            set {
                this.totalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal TotalTax {
            get {
                return this.totalTaxField;
            }
            set {
                this.totalTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTaxSpecified {
            get {
                return this.totalTaxFieldSpecified;
            }
            set {
                this.totalTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineItem", Order=12)]
        public AccrualSyncResponseTypeLineItem[] LineItem {
            get {
                return this.lineItemField;
            }
            set {
                this.lineItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string documentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string documentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string billingType {
            get {
                return this.billingTypeField;
            }
            set {
                this.billingTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string orderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime postingDate {
            get {
                return this.postingDateField;
            }
            set {
                this.postingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postingDateSpecified {
            get {
                return this.postingDateFieldSpecified;
            }
            set {
                this.postingDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string locationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool returnAssistedParametersIndicator {
            get {
                return this.returnAssistedParametersIndicatorField;
            }
            set {
                this.returnAssistedParametersIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnAssistedParametersIndicatorSpecified {
            get {
                return this.returnAssistedParametersIndicatorFieldSpecified;
            }
            set {
                this.returnAssistedParametersIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool returnGeneratedLineItemsIndicator {
            get {
                return this.returnGeneratedLineItemsIndicatorField;
            }
            set {
                this.returnGeneratedLineItemsIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnGeneratedLineItemsIndicatorSpecified {
            get {
                return this.returnGeneratedLineItemsIndicatorFieldSpecified;
            }
            set {
                this.returnGeneratedLineItemsIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeliveryTermCodeType deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryTermSpecified {
            get {
                return this.deliveryTermFieldSpecified;
            }
            set {
                this.deliveryTermFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentDateSpecified {
            get {
                return this.documentDateFieldSpecified;
            }
            set {
                this.documentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string transactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ProcurementTransactionType transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transactionTypeSpecified {
            get {
                return this.transactionTypeFieldSpecified;
            }
            set {
                this.transactionTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime recoverableDate {
            get {
                return this.recoverableDateField;
            }
            set {
                this.recoverableDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recoverableDateSpecified {
            get {
                return this.recoverableDateFieldSpecified;
            }
            set {
                this.recoverableDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool roundAtLineLevel {
            get {
                return this.roundAtLineLevelField;
            }
            set {
                this.roundAtLineLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool roundAtLineLevelSpecified {
            get {
                return this.roundAtLineLevelFieldSpecified;
            }
            set {
                this.roundAtLineLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentDateSpecified {
            get {
                return this.paymentDateFieldSpecified;
            }
            set {
                this.paymentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string documentSequenceId {
            get {
                return this.documentSequenceIdField;
            }
            set {
                this.documentSequenceIdField = value;
            }
        }
    }
}
