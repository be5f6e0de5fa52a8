namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class LineItemATOType {
        
        private BuyerType buyerField;
        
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
        
        private decimal amountBilledToDateField;
        
        private bool amountBilledToDateFieldSpecified;
        
        private TaxesType[] taxesField;
        
        private decimal totalTaxField;
        
        private bool totalTaxFieldSpecified;
        
        private FlexibleFields flexibleFieldsField;
        
        private ReturnsFields returnsFieldsField;
        
        private AssistedParametersTypeAssistedParameter[] assistedParametersField;
        
        private LineItemATOType[] lineItemField;
        
        private string lineItemNumberField;
        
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
        
        private string lineItemIdField;
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BuyerType Buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VendorType Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TaxOverride TaxOverride {
            get {
                return this.taxOverrideField;
            }
            set {
                this.taxOverrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ImpositionToProcess", Order=3)]
        public ImpositionToProcess[] ImpositionToProcess {
            get {
                return this.impositionToProcessField;
            }
            set {
                this.impositionToProcessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JurisdictionOverride", Order=4)]
        public JurisdictionOverride[] JurisdictionOverride {
            get {
                return this.jurisdictionOverrideField;
            }
            set {
                this.jurisdictionOverrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SitusOverride SitusOverride {
            get {
                return this.situsOverrideField;
            }
            set {
                this.situsOverrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Purchase Purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CommodityCode CommodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public MeasureType Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public MeasureType Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public MeasureType Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public SupplementaryUnitType SupplementaryUnit {
            get {
                return this.supplementaryUnitField;
            }
            set {
                this.supplementaryUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public CurrencyAmountType StatisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal Freight {
            get {
                return this.freightField;
            }
            set {
                this.freightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FreightSpecified {
            get {
                return this.freightFieldSpecified;
            }
            set {
                this.freightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPriceSpecified {
            get {
                return this.unitPriceFieldSpecified;
            }
            set {
                this.unitPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedPriceSpecified {
            get {
                return this.extendedPriceFieldSpecified;
            }
            set {
                this.extendedPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public decimal ChargedTax {
            get {
                return this.chargedTaxField;
            }
            set {
                this.chargedTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargedTaxSpecified {
            get {
                return this.chargedTaxFieldSpecified;
            }
            set {
                this.chargedTaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public decimal AmountBilledToDate {
            get {
                return this.amountBilledToDateField;
            }
            set {
                this.amountBilledToDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountBilledToDateSpecified {
            get {
                return this.amountBilledToDateFieldSpecified;
            }
            set {
                this.amountBilledToDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Taxes", Order=18)]
        public TaxesType[] Taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public decimal TotalTax {
            get {
                return this.totalTaxField;
            }
            set {
                this.totalTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTaxSpecified {
            get {
                return this.totalTaxFieldSpecified;
            }
            set {
                this.totalTaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public FlexibleFields FlexibleFields {
            get {
                return this.flexibleFieldsField;
            }
            set {
                this.flexibleFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public ReturnsFields ReturnsFields {
            get {
                return this.returnsFieldsField;
            }
            set {
                this.returnsFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AssistedParameter", IsNullable=false)]
        public AssistedParametersTypeAssistedParameter[] AssistedParameters {
            get {
                return this.assistedParametersField;
            }
            set {
                this.assistedParametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineItem", Order=23)]
        public LineItemATOType[] LineItem {
            get {
                return this.lineItemField;
            }
            set {
                this.lineItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string lineItemNumber {
            get {
                return this.lineItemNumberField;
            }
            set {
                this.lineItemNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime taxDate {
            get {
                return this.taxDateField;
            }
            set {
                this.taxDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxDateSpecified {
            get {
                return this.taxDateFieldSpecified;
            }
            set {
                this.taxDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isMulticomponent {
            get {
                return this.isMulticomponentField;
            }
            set {
                this.isMulticomponentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMulticomponentSpecified {
            get {
                return this.isMulticomponentFieldSpecified;
            }
            set {
                this.isMulticomponentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string locationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeliveryTermCodeType deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryTermSpecified {
            get {
                return this.deliveryTermFieldSpecified;
            }
            set {
                this.deliveryTermFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime postingDate {
            get {
                return this.postingDateField;
            }
            set {
                this.postingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postingDateSpecified {
            get {
                return this.postingDateFieldSpecified;
            }
            set {
                this.postingDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string costCenter {
            get {
                return this.costCenterField;
            }
            set {
                this.costCenterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string departmentCode {
            get {
                return this.departmentCodeField;
            }
            set {
                this.departmentCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generalLedgerAccount {
            get {
                return this.generalLedgerAccountField;
            }
            set {
                this.generalLedgerAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string materialCode {
            get {
                return this.materialCodeField;
            }
            set {
                this.materialCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string projectNumber {
            get {
                return this.projectNumberField;
            }
            set {
                this.projectNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string usageClass {
            get {
                return this.usageClassField;
            }
            set {
                this.usageClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vendorSKU {
            get {
                return this.vendorSKUField;
            }
            set {
                this.vendorSKUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string countryOfOriginISOCode {
            get {
                return this.countryOfOriginISOCodeField;
            }
            set {
                this.countryOfOriginISOCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string modeOfTransport {
            get {
                return this.modeOfTransportField;
            }
            set {
                this.modeOfTransportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string intrastatCommodityCode {
            get {
                return this.intrastatCommodityCodeField;
            }
            set {
                this.intrastatCommodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string netMassKilograms {
            get {
                return this.netMassKilogramsField;
            }
            set {
                this.netMassKilogramsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lineItemId {
            get {
                return this.lineItemIdField;
            }
            set {
                this.lineItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool taxIncludedIndicator {
            get {
                return this.taxIncludedIndicatorField;
            }
            set {
                this.taxIncludedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxIncludedIndicatorSpecified {
            get {
                return this.taxIncludedIndicatorFieldSpecified;
            }
            set {
                this.taxIncludedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ProcurementTransactionType transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transactionTypeSpecified {
            get {
                return this.transactionTypeFieldSpecified;
            }
            set {
                this.transactionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SimplificationCodeType simplificationCode {
            get {
                return this.simplificationCodeField;
            }
            set {
                this.simplificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool simplificationCodeSpecified {
            get {
                return this.simplificationCodeFieldSpecified;
            }
            set {
                this.simplificationCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime recoverableDate {
            get {
                return this.recoverableDateField;
            }
            set {
                this.recoverableDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recoverableDateSpecified {
            get {
                return this.recoverableDateFieldSpecified;
            }
            set {
                this.recoverableDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal blockingOverridePercent {
            get {
                return this.blockingOverridePercentField;
            }
            set {
                this.blockingOverridePercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockingOverridePercentSpecified {
            get {
                return this.blockingOverridePercentFieldSpecified;
            }
            set {
                this.blockingOverridePercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal partialExemptRecoverableOverridePercent {
            get {
                return this.partialExemptRecoverableOverridePercentField;
            }
            set {
                this.partialExemptRecoverableOverridePercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partialExemptRecoverableOverridePercentSpecified {
            get {
                return this.partialExemptRecoverableOverridePercentFieldSpecified;
            }
            set {
                this.partialExemptRecoverableOverridePercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PointOfTitleTransferCodeType titleTransfer {
            get {
                return this.titleTransferField;
            }
            set {
                this.titleTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool titleTransferSpecified {
            get {
                return this.titleTransferFieldSpecified;
            }
            set {
                this.titleTransferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ChainTransactionPhaseCodeType chainTransactionPhase {
            get {
                return this.chainTransactionPhaseField;
            }
            set {
                this.chainTransactionPhaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chainTransactionPhaseSpecified {
            get {
                return this.chainTransactionPhaseFieldSpecified;
            }
            set {
                this.chainTransactionPhaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string exportProcedure {
            get {
                return this.exportProcedureField;
            }
            set {
                this.exportProcedureField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class LineItemBITOType {
        
        private BuyerType buyerField;
        
        private VendorType vendorField;
        
        private Purchase purchaseField;
        
        private CommodityCode commodityCodeField;
        
        private MeasureType quantityField;
        
        private MeasureType weightField;
        
        private MeasureType volumeField;
        
        private SupplementaryUnitType supplementaryUnitField;
        
        private CurrencyAmountType statisticalValueField;
        
        private decimal unitPriceField;
        
        private bool unitPriceFieldSpecified;
        
        private decimal extendedPriceField;
        
        private bool extendedPriceFieldSpecified;
        
        private decimal amountBilledToDateField;
        
        private bool amountBilledToDateFieldSpecified;
        
        private TaxesType[] taxesField;
        
        private FlexibleFields flexibleFieldsField;
        
        private ReturnsFields returnsFieldsField;
        
        private AssistedParametersTypeAssistedParameter[] assistedParametersField;
        
        private string lineItemNumberField;
        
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
        
        private string lineItemIdField;
        
        private System.DateTime recoverableDateField;
        
        private bool recoverableDateFieldSpecified;
        
        private PointOfTitleTransferCodeType titleTransferField;
        
        private bool titleTransferFieldSpecified;
        
        private ChainTransactionPhaseCodeType chainTransactionPhaseField;
        
        private bool chainTransactionPhaseFieldSpecified;
        
        private string exportProcedureField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BuyerType Buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VendorType Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Purchase Purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CommodityCode CommodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public MeasureType Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public MeasureType Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public MeasureType Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public SupplementaryUnitType SupplementaryUnit {
            get {
                return this.supplementaryUnitField;
            }
            set {
                this.supplementaryUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CurrencyAmountType StatisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitPriceSpecified {
            get {
                return this.unitPriceFieldSpecified;
            }
            set {
                this.unitPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedPriceSpecified {
            get {
                return this.extendedPriceFieldSpecified;
            }
            set {
                this.extendedPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal AmountBilledToDate {
            get {
                return this.amountBilledToDateField;
            }
            set {
                this.amountBilledToDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountBilledToDateSpecified {
            get {
                return this.amountBilledToDateFieldSpecified;
            }
            set {
                this.amountBilledToDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Taxes", Order=12)]
        public TaxesType[] Taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public FlexibleFields FlexibleFields {
            get {
                return this.flexibleFieldsField;
            }
            set {
                this.flexibleFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ReturnsFields ReturnsFields {
            get {
                return this.returnsFieldsField;
            }
            set {
                this.returnsFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AssistedParameter", IsNullable=false)]
        public AssistedParametersTypeAssistedParameter[] AssistedParameters {
            get {
                return this.assistedParametersField;
            }
            set {
                this.assistedParametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string lineItemNumber {
            get {
                return this.lineItemNumberField;
            }
            set {
                this.lineItemNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime taxDate {
            get {
                return this.taxDateField;
            }
            set {
                this.taxDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxDateSpecified {
            get {
                return this.taxDateFieldSpecified;
            }
            set {
                this.taxDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isMulticomponent {
            get {
                return this.isMulticomponentField;
            }
            set {
                this.isMulticomponentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMulticomponentSpecified {
            get {
                return this.isMulticomponentFieldSpecified;
            }
            set {
                this.isMulticomponentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string locationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeliveryTermCodeType deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryTermSpecified {
            get {
                return this.deliveryTermFieldSpecified;
            }
            set {
                this.deliveryTermFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime postingDate {
            get {
                return this.postingDateField;
            }
            set {
                this.postingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postingDateSpecified {
            get {
                return this.postingDateFieldSpecified;
            }
            set {
                this.postingDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string costCenter {
            get {
                return this.costCenterField;
            }
            set {
                this.costCenterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string departmentCode {
            get {
                return this.departmentCodeField;
            }
            set {
                this.departmentCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generalLedgerAccount {
            get {
                return this.generalLedgerAccountField;
            }
            set {
                this.generalLedgerAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string materialCode {
            get {
                return this.materialCodeField;
            }
            set {
                this.materialCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string projectNumber {
            get {
                return this.projectNumberField;
            }
            set {
                this.projectNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string usageClass {
            get {
                return this.usageClassField;
            }
            set {
                this.usageClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vendorSKU {
            get {
                return this.vendorSKUField;
            }
            set {
                this.vendorSKUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string countryOfOriginISOCode {
            get {
                return this.countryOfOriginISOCodeField;
            }
            set {
                this.countryOfOriginISOCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string modeOfTransport {
            get {
                return this.modeOfTransportField;
            }
            set {
                this.modeOfTransportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string intrastatCommodityCode {
            get {
                return this.intrastatCommodityCodeField;
            }
            set {
                this.intrastatCommodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string netMassKilograms {
            get {
                return this.netMassKilogramsField;
            }
            set {
                this.netMassKilogramsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lineItemId {
            get {
                return this.lineItemIdField;
            }
            set {
                this.lineItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime recoverableDate {
            get {
                return this.recoverableDateField;
            }
            set {
                this.recoverableDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recoverableDateSpecified {
            get {
                return this.recoverableDateFieldSpecified;
            }
            set {
                this.recoverableDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PointOfTitleTransferCodeType titleTransfer {
            get {
                return this.titleTransferField;
            }
            set {
                this.titleTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool titleTransferSpecified {
            get {
                return this.titleTransferFieldSpecified;
            }
            set {
                this.titleTransferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ChainTransactionPhaseCodeType chainTransactionPhase {
            get {
                return this.chainTransactionPhaseField;
            }
            set {
                this.chainTransactionPhaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chainTransactionPhaseSpecified {
            get {
                return this.chainTransactionPhaseFieldSpecified;
            }
            set {
                this.chainTransactionPhaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string exportProcedure {
            get {
                return this.exportProcedureField;
            }
            set {
                this.exportProcedureField = value;
            }
        }
    }
}
