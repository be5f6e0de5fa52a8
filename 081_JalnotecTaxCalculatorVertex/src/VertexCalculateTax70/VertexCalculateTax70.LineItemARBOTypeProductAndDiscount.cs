namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.CodeDom.Compiler;


    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class LineItemARBOType {
        
        private SellerType sellerField;
        
        private CustomerType customerField;
        
        private TaxOverride taxOverrideField;
        
        private ImpositionToProcess[] impositionToProcessField;
        
        private JurisdictionOverride[] jurisdictionOverrideField;
        
        private SitusOverride situsOverrideField;
        
        private Product productField;
        
        private CommodityCode commodityCodeField;
        
        private MeasureType quantityField;
        
        private MeasureType weightField;
        
        private MeasureType volumeField;
        
        private SupplementaryUnitType supplementaryUnitField;
        
        private CurrencyAmountType statisticalValueField;
        
        private decimal freightField;
        
        private bool freightFieldSpecified;
        
        private decimal fairMarketValueField;
        
        private bool fairMarketValueFieldSpecified;
        
        private decimal unitPriceField;
        
        private bool unitPriceFieldSpecified;
        
        private decimal extendedPriceField;
        
        private bool extendedPriceFieldSpecified;
        
        private Discount discountField;
        
        private decimal amountBilledToDateField;
        
        private bool amountBilledToDateFieldSpecified;
        
        private TaxesType[] taxesField;
        
        private decimal totalTaxField;
        
        private bool totalTaxFieldSpecified;
        
        private FlexibleFields flexibleFieldsField;
        
        private ReturnsFields returnsFieldsField;
        
        private AssistedParametersTypeAssistedParameter[] assistedParametersField;
        
        private LineItemARBOType[] lineItemField;
        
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
        
        private SaleTransactionType transactionTypeField;
        
        private bool transactionTypeFieldSpecified;
        
        private PointOfTitleTransferCodeType titleTransferField;
        
        private bool titleTransferFieldSpecified;
        
        private ChainTransactionPhaseCodeType chainTransactionPhaseField;
        
        private bool chainTransactionPhaseFieldSpecified;
        
        private string exportProcedureField;
        
        private SyncronizationCodeType syncTypeField;
        
        private bool syncTypeFieldSpecified;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public SellerType Seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public CustomerType Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public TaxOverride TaxOverride {
            get {
                return this.taxOverrideField;
            }
            set {
                this.taxOverrideField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("ImpositionToProcess", Order=3)]
        public ImpositionToProcess[] ImpositionToProcess {
            get {
                return this.impositionToProcessField;
            }
            set {
                this.impositionToProcessField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("JurisdictionOverride", Order=4)]
        public JurisdictionOverride[] JurisdictionOverride {
            get {
                return this.jurisdictionOverrideField;
            }
            set {
                this.jurisdictionOverrideField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public SitusOverride SitusOverride {
            get {
                return this.situsOverrideField;
            }
            set {
                this.situsOverrideField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public Product Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public CommodityCode CommodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=8)]
        public MeasureType Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=9)]
        public MeasureType Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=10)]
        public MeasureType Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=11)]
        public SupplementaryUnitType SupplementaryUnit {
            get {
                return this.supplementaryUnitField;
            }
            set {
                this.supplementaryUnitField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=12)]
        public CurrencyAmountType StatisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=13)]
        public decimal Freight {
            get {
                return this.freightField;
            }
            set {
                this.freightField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool FreightSpecified {
            get {
                return this.freightFieldSpecified;
            }
            set {
                this.freightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=14)]
        public decimal FairMarketValue {
            get {
                return this.fairMarketValueField;
            }
            set {
                this.fairMarketValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool FairMarketValueSpecified {
            get {
                return this.fairMarketValueFieldSpecified;
            }
            set {
                this.fairMarketValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=15)]
        public decimal UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool UnitPriceSpecified {
            get {
                return this.unitPriceFieldSpecified;
            }
            set {
                this.unitPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=16)]
        public decimal ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ExtendedPriceSpecified {
            get {
                return this.extendedPriceFieldSpecified;
            }
            set {
                this.extendedPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=17)]
        public Discount Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=18)]
        public decimal AmountBilledToDate {
            get {
                return this.amountBilledToDateField;
            }
            set {
                this.amountBilledToDateField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AmountBilledToDateSpecified {
            get {
                return this.amountBilledToDateFieldSpecified;
            }
            set {
                this.amountBilledToDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Taxes", Order=19)]
        public TaxesType[] Taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=20)]
        public decimal TotalTax {
            get {
                return this.totalTaxField;
            }
            set {
                this.totalTaxField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TotalTaxSpecified {
            get {
                return this.totalTaxFieldSpecified;
            }
            set {
                this.totalTaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=21)]
        public FlexibleFields FlexibleFields {
            get {
                return this.flexibleFieldsField;
            }
            set {
                this.flexibleFieldsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=22)]
        public ReturnsFields ReturnsFields {
            get {
                return this.returnsFieldsField;
            }
            set {
                this.returnsFieldsField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=23)]
        [XmlArrayItemAttribute("AssistedParameter", IsNullable=false)]
        public AssistedParametersTypeAssistedParameter[] AssistedParameters {
            get {
                return this.assistedParametersField;
            }
            set {
                this.assistedParametersField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("LineItem", Order=24)]
        public LineItemARBOType[] LineItem {
            get {
                return this.lineItemField;
            }
            set {
                this.lineItemField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="integer")]
        public string lineItemNumber {
            get {
                return this.lineItemNumberField;
            }
            set {
                this.lineItemNumberField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string lineItemId {
            get {
                return this.lineItemIdField;
            }
            set {
                this.lineItemIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="date")]
        public System.DateTime taxDate {
            get {
                return this.taxDateField;
            }
            set {
                this.taxDateField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool taxDateSpecified {
            get {
                return this.taxDateFieldSpecified;
            }
            set {
                this.taxDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool isMulticomponent {
            get {
                return this.isMulticomponentField;
            }
            set {
                this.isMulticomponentField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool isMulticomponentSpecified {
            get {
                return this.isMulticomponentFieldSpecified;
            }
            set {
                this.isMulticomponentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string locationCode {
            get {
                return this.locationCodeField;
            }
            set {
                this.locationCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public DeliveryTermCodeType deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool deliveryTermSpecified {
            get {
                return this.deliveryTermFieldSpecified;
            }
            set {
                this.deliveryTermFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="date")]
        public System.DateTime postingDate {
            get {
                return this.postingDateField;
            }
            set {
                this.postingDateField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool postingDateSpecified {
            get {
                return this.postingDateFieldSpecified;
            }
            set {
                this.postingDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string costCenter {
            get {
                return this.costCenterField;
            }
            set {
                this.costCenterField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string departmentCode {
            get {
                return this.departmentCodeField;
            }
            set {
                this.departmentCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string generalLedgerAccount {
            get {
                return this.generalLedgerAccountField;
            }
            set {
                this.generalLedgerAccountField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string materialCode {
            get {
                return this.materialCodeField;
            }
            set {
                this.materialCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string projectNumber {
            get {
                return this.projectNumberField;
            }
            set {
                this.projectNumberField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string usageClass {
            get {
                return this.usageClassField;
            }
            set {
                this.usageClassField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string vendorSKU {
            get {
                return this.vendorSKUField;
            }
            set {
                this.vendorSKUField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string countryOfOriginISOCode {
            get {
                return this.countryOfOriginISOCodeField;
            }
            set {
                this.countryOfOriginISOCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="positiveInteger")]
        public string modeOfTransport {
            get {
                return this.modeOfTransportField;
            }
            set {
                this.modeOfTransportField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="positiveInteger")]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string intrastatCommodityCode {
            get {
                return this.intrastatCommodityCodeField;
            }
            set {
                this.intrastatCommodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="integer")]
        public string netMassKilograms {
            get {
                return this.netMassKilogramsField;
            }
            set {
                this.netMassKilogramsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool taxIncludedIndicator {
            get {
                return this.taxIncludedIndicatorField;
            }
            set {
                this.taxIncludedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool taxIncludedIndicatorSpecified {
            get {
                return this.taxIncludedIndicatorFieldSpecified;
            }
            set {
                this.taxIncludedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public SaleTransactionType transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool transactionTypeSpecified {
            get {
                return this.transactionTypeFieldSpecified;
            }
            set {
                this.transactionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public PointOfTitleTransferCodeType titleTransfer {
            get {
                return this.titleTransferField;
            }
            set {
                this.titleTransferField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool titleTransferSpecified {
            get {
                return this.titleTransferFieldSpecified;
            }
            set {
                this.titleTransferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ChainTransactionPhaseCodeType chainTransactionPhase {
            get {
                return this.chainTransactionPhaseField;
            }
            set {
                this.chainTransactionPhaseField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool chainTransactionPhaseSpecified {
            get {
                return this.chainTransactionPhaseFieldSpecified;
            }
            set {
                this.chainTransactionPhaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string exportProcedure {
            get {
                return this.exportProcedureField;
            }
            set {
                this.exportProcedureField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public SyncronizationCodeType syncType {
            get {
                return this.syncTypeField;
            }
            set {
                this.syncTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool syncTypeSpecified {
            get {
                return this.syncTypeFieldSpecified;
            }
            set {
                this.syncTypeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class Product {
        
        private string productClassField;
        
        private string valueField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string productClass {
            get {
                return this.productClassField;
            }
            set {
                this.productClassField = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class Discount {
        
        private decimal itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private string userDefinedDiscountCodeField;
        
        /// <remarks/>
        [XmlElementAttribute("DiscountAmount", typeof(decimal), Order=0)]
        [XmlElementAttribute("DiscountPercent", typeof(decimal), Order=0)]
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        [XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string userDefinedDiscountCode {
            get {
                return this.userDefinedDiscountCodeField;
            }
            set {
                this.userDefinedDiscountCodeField = value;
            }
        }
    }
}
