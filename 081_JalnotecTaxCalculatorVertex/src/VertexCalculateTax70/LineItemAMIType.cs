#pragma warning disable 1591

namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class LineItemAMIType {
        
        private OwnerType ownerField;
        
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
        
        private decimal previousTaxPaidField;
        
        private bool previousTaxPaidFieldSpecified;
        
        private decimal costField;
        
        private bool costFieldSpecified;
        
        private decimal netBookValueField;
        
        private bool netBookValueFieldSpecified;
        
        private decimal totalCostField;
        
        private bool totalCostFieldSpecified;
        
        private decimal fairMarketValueField;
        
        private bool fairMarketValueFieldSpecified;
        
        private decimal fairRentalValueField;
        
        private bool fairRentalValueFieldSpecified;
        
        private decimal extendedPriceField;
        
        private bool extendedPriceFieldSpecified;
        
        private FlexibleFields flexibleFieldsField;
        
        private ReturnsFields returnsFieldsField;
        
        private LineItemAMIType[] lineItemField;
        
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
        
        private string exportProcedureField;
        
        private MovementMethodCodeType movementMethodField;
        
        private bool movementMethodFieldSpecified;
        
        private System.DateTime recoverableDateField;
        
        private bool recoverableDateFieldSpecified;
        
        private decimal blockingOverridePercentField;
        
        private bool blockingOverridePercentFieldSpecified;
        
        private decimal partialExemptRecoverableOverridePercentField;
        
        private bool partialExemptRecoverableOverridePercentFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OwnerType Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TaxOverride TaxOverride {
            get {
                return this.taxOverrideField;
            }
            set {
                this.taxOverrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ImpositionToProcess", Order=2)]
        public ImpositionToProcess[] ImpositionToProcess {
            get {
                return this.impositionToProcessField;
            }
            set {
                this.impositionToProcessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JurisdictionOverride", Order=3)]
        public JurisdictionOverride[] JurisdictionOverride {
            get {
                return this.jurisdictionOverrideField;
            }
            set {
                this.jurisdictionOverrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SitusOverride SitusOverride {
            get {
                return this.situsOverrideField;
            }
            set {
                this.situsOverrideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Purchase Purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CommodityCode CommodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MeasureType Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public MeasureType Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public MeasureType Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public SupplementaryUnitType SupplementaryUnit {
            get {
                return this.supplementaryUnitField;
            }
            set {
                this.supplementaryUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CurrencyAmountType StatisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal PreviousTaxPaid {
            get {
                return this.previousTaxPaidField;
            }
            set {
                this.previousTaxPaidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreviousTaxPaidSpecified {
            get {
                return this.previousTaxPaidFieldSpecified;
            }
            set {
                this.previousTaxPaidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostSpecified {
            get {
                return this.costFieldSpecified;
            }
            set {
                this.costFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal NetBookValue {
            get {
                return this.netBookValueField;
            }
            set {
                this.netBookValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetBookValueSpecified {
            get {
                return this.netBookValueFieldSpecified;
            }
            set {
                this.netBookValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal TotalCost {
            get {
                return this.totalCostField;
            }
            set {
                this.totalCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCostSpecified {
            get {
                return this.totalCostFieldSpecified;
            }
            set {
                this.totalCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public decimal FairMarketValue {
            get {
                return this.fairMarketValueField;
            }
            set {
                this.fairMarketValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairMarketValueSpecified {
            get {
                return this.fairMarketValueFieldSpecified;
            }
            set {
                this.fairMarketValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public decimal FairRentalValue {
            get {
                return this.fairRentalValueField;
            }
            set {
                this.fairRentalValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairRentalValueSpecified {
            get {
                return this.fairRentalValueFieldSpecified;
            }
            set {
                this.fairRentalValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public FlexibleFields FlexibleFields {
            get {
                return this.flexibleFieldsField;
            }
            set {
                this.flexibleFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public ReturnsFields ReturnsFields {
            get {
                return this.returnsFieldsField;
            }
            set {
                this.returnsFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineItem", Order=21)]
        public LineItemAMIType[] LineItem {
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
        public string exportProcedure {
            get {
                return this.exportProcedureField;
            }
            set {
                this.exportProcedureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MovementMethodCodeType movementMethod {
            get {
                return this.movementMethodField;
            }
            set {
                this.movementMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool movementMethodSpecified {
            get {
                return this.movementMethodFieldSpecified;
            }
            set {
                this.movementMethodFieldSpecified = value;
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
    }
}
#pragma warning restore 1591
