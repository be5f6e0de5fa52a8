namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class DeductionOverrideNonTaxableOverride {
        private string overrideNonTaxableReasonCodeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string overrideNonTaxableReasonCode {
            get {
                return this.overrideNonTaxableReasonCodeField;
            }
            set {
                this.overrideNonTaxableReasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class RateOverride {
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class SitusOverride {
        private TaxingLocationCodeType taxingLocationField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TaxingLocationCodeType taxingLocation {
            get {
                return this.taxingLocationField;
            }
            set {
                this.taxingLocationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class Purchase {
        private string purchaseClassField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string purchaseClass {
            get {
                return this.purchaseClassField;
            }
            set {
                this.purchaseClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class CommodityCode {
        private string commodityCodeTypeField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string commodityCodeType {
            get {
                return this.commodityCodeTypeField;
            }
            set {
                this.commodityCodeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class MeasureType {
        private string unitOfMeasureField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class SupplementaryUnitType {
        private string unitTypeField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unitType {
            get {
                return this.unitTypeField;
            }
            set {
                this.unitTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class CurrencyAmountType {
        private string isoCurrencyNameField;
        
        private string isoCurrencyCodeAlphaField;
        
        private string isoCurrencyCodeNumField;
        
        private decimal valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string isoCurrencyName {
            get {
                return this.isoCurrencyNameField;
            }
            set {
                this.isoCurrencyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public string isoCurrencyCodeAlpha {
            get {
                return this.isoCurrencyCodeAlphaField;
            }
            set {
                this.isoCurrencyCodeAlphaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string isoCurrencyCodeNum {
            get {
                return this.isoCurrencyCodeNumField;
            }
            set {
                this.isoCurrencyCodeNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class TaxesType {
        private TaxesTypeJurisdiction jurisdictionField;
        
        private decimal calculatedTaxField;
        
        private bool calculatedTaxFieldSpecified;
        
        private decimal effectiveRateField;
        
        private bool effectiveRateFieldSpecified;
        
        private decimal exemptField;
        
        private bool exemptFieldSpecified;
        
        private decimal nonTaxableField;
        
        private bool nonTaxableFieldSpecified;
        
        private decimal taxableField;
        
        private bool taxableFieldSpecified;
        
        private TaxesTypeImposition impositionField;
        
        private TaxesTypeImpositionType impositionTypeField;
        
        private RuleType taxRuleIdField;
        
        private RuleType basisRuleIdField;
        
        private RuleType maxTaxRuleIdField;
        
        private RuleType recoverableRuleIdField;
        
        private TaxesTypeCertificateNumber certificateNumberField;
        
        private decimal recoverableAmountField;
        
        private bool recoverableAmountFieldSpecified;
        
        private decimal recoverablePercentField;
        
        private bool recoverablePercentFieldSpecified;
        
        private decimal blockingRecoverablePercentField;
        
        private bool blockingRecoverablePercentFieldSpecified;
        
        private decimal partialExemptRecoverablePercentField;
        
        private bool partialExemptRecoverablePercentFieldSpecified;
        
        private decimal unrecoverableAmountField;
        
        private bool unrecoverableAmountFieldSpecified;
        
        private TaxesTypeFilingCurrencyAmounts filingCurrencyAmountsField;
        
        private string sellerRegistrationIdField;
        
        private string buyerRegistrationIdField;
        
        private string ownerRegistrationIdField;
        
        private string dispatcherRegistrationIdField;
        
        private string recipientRegistrationIdField;
        
        private string[] invoiceTextCodeField;
        
        private string summaryInvoiceTextField;
        
        private AssistedParametersTypeAssistedParameter[] assistedParametersField;
        
        private TaxResultCodeType taxResultField;
        
        private bool taxResultFieldSpecified;
        
        private TaxingType taxTypeField;
        
        private bool taxTypeFieldSpecified;
        
        private bool maxTaxIndicatorField;
        
        private bool maxTaxIndicatorFieldSpecified;
        
        private TaxingLocationCodeType situsField;
        
        private bool situsFieldSpecified;
        
        private bool notRegisteredIndicatorField;
        
        private bool notRegisteredIndicatorFieldSpecified;
        
        private InputOutputCodeType inputOutputTypeField;
        
        private bool inputOutputTypeFieldSpecified;
        
        private string taxCodeField;
        
        private string vertexTaxCodeField;
        
        private string reasonCodeField;
        
        private string filingCategoryCodeField;
        
        private bool isServiceField;
        
        private bool isServiceFieldSpecified;
        
        private string rateClassificationField;
        
        private TaxCollectedFromPartyType taxCollectedFromPartyField;
        
        private bool taxCollectedFromPartyFieldSpecified;
        
        private TaxStructureCodeType taxStructureField;
        
        private bool taxStructureFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TaxesTypeJurisdiction Jurisdiction {
            get {
                return this.jurisdictionField;
            }
            set {
                this.jurisdictionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal CalculatedTax {
            get {
                return this.calculatedTaxField;
            }
            set {
                this.calculatedTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalculatedTaxSpecified {
            get {
                return this.calculatedTaxFieldSpecified;
            }
            set {
                this.calculatedTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal EffectiveRate {
            get {
                return this.effectiveRateField;
            }
            set {
                this.effectiveRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EffectiveRateSpecified {
            get {
                return this.effectiveRateFieldSpecified;
            }
            set {
                this.effectiveRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal Exempt {
            get {
                return this.exemptField;
            }
            set {
                this.exemptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExemptSpecified {
            get {
                return this.exemptFieldSpecified;
            }
            set {
                this.exemptFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal NonTaxable {
            get {
                return this.nonTaxableField;
            }
            set {
                this.nonTaxableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonTaxableSpecified {
            get {
                return this.nonTaxableFieldSpecified;
            }
            set {
                this.nonTaxableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal Taxable {
            get {
                return this.taxableField;
            }
            set {
                this.taxableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxableSpecified {
            get {
                return this.taxableFieldSpecified;
            }
            set {
                this.taxableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TaxesTypeImposition Imposition {
            get {
                return this.impositionField;
            }
            set {
                this.impositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TaxesTypeImpositionType ImpositionType {
            get {
                return this.impositionTypeField;
            }
            set {
                this.impositionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public RuleType TaxRuleId {
            get {
                return this.taxRuleIdField;
            }
            set {
                this.taxRuleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public RuleType BasisRuleId {
            get {
                return this.basisRuleIdField;
            }
            set {
                this.basisRuleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public RuleType MaxTaxRuleId {
            get {
                return this.maxTaxRuleIdField;
            }
            set {
                this.maxTaxRuleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public RuleType RecoverableRuleId {
            get {
                return this.recoverableRuleIdField;
            }
            set {
                this.recoverableRuleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public TaxesTypeCertificateNumber CertificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal RecoverableAmount {
            get {
                return this.recoverableAmountField;
            }
            set {
                this.recoverableAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecoverableAmountSpecified {
            get {
                return this.recoverableAmountFieldSpecified;
            }
            set {
                this.recoverableAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal RecoverablePercent {
            get {
                return this.recoverablePercentField;
            }
            set {
                this.recoverablePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecoverablePercentSpecified {
            get {
                return this.recoverablePercentFieldSpecified;
            }
            set {
                this.recoverablePercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal BlockingRecoverablePercent {
            get {
                return this.blockingRecoverablePercentField;
            }
            set {
                this.blockingRecoverablePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlockingRecoverablePercentSpecified {
            get {
                return this.blockingRecoverablePercentFieldSpecified;
            }
            set {
                this.blockingRecoverablePercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public decimal PartialExemptRecoverablePercent {
            get {
                return this.partialExemptRecoverablePercentField;
            }
            set {
                this.partialExemptRecoverablePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartialExemptRecoverablePercentSpecified {
            get {
                return this.partialExemptRecoverablePercentFieldSpecified;
            }
            set {
                this.partialExemptRecoverablePercentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public decimal UnrecoverableAmount {
            get {
                return this.unrecoverableAmountField;
            }
            set {
                this.unrecoverableAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnrecoverableAmountSpecified {
            get {
                return this.unrecoverableAmountFieldSpecified;
            }
            set {
                this.unrecoverableAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public TaxesTypeFilingCurrencyAmounts FilingCurrencyAmounts {
            get {
                return this.filingCurrencyAmountsField;
            }
            set {
                this.filingCurrencyAmountsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string SellerRegistrationId {
            get {
                return this.sellerRegistrationIdField;
            }
            set {
                this.sellerRegistrationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string BuyerRegistrationId {
            get {
                return this.buyerRegistrationIdField;
            }
            set {
                this.buyerRegistrationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string OwnerRegistrationId {
            get {
                return this.ownerRegistrationIdField;
            }
            set {
                this.ownerRegistrationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string DispatcherRegistrationId {
            get {
                return this.dispatcherRegistrationIdField;
            }
            set {
                this.dispatcherRegistrationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string RecipientRegistrationId {
            get {
                return this.recipientRegistrationIdField;
            }
            set {
                this.recipientRegistrationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InvoiceTextCode", DataType="integer", Order=24)]
        public string[] InvoiceTextCode {
            get {
                return this.invoiceTextCodeField;
            }
            set {
                this.invoiceTextCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string SummaryInvoiceText {
            get {
                return this.summaryInvoiceTextField;
            }
            set {
                this.summaryInvoiceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArray(Order=26)]
        [System.Xml.Serialization.XmlArrayItem("AssistedParameter", IsNullable=false)]
        public AssistedParametersTypeAssistedParameter[] AssistedParameters {
            get {
                return this.assistedParametersField;
            }
            set {
                this.assistedParametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TaxResultCodeType taxResult {
            get {
                return this.taxResultField;
            }
            set {
                this.taxResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxResultSpecified {
            get {
                return this.taxResultFieldSpecified;
            }
            set {
                this.taxResultFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TaxingType taxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxTypeSpecified {
            get {
                return this.taxTypeFieldSpecified;
            }
            set {
                this.taxTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool maxTaxIndicator {
            get {
                return this.maxTaxIndicatorField;
            }
            set {
                this.maxTaxIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTaxIndicatorSpecified {
            get {
                return this.maxTaxIndicatorFieldSpecified;
            }
            set {
                this.maxTaxIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TaxingLocationCodeType situs {
            get {
                return this.situsField;
            }
            set {
                this.situsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool situsSpecified {
            get {
                return this.situsFieldSpecified;
            }
            set {
                this.situsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool notRegisteredIndicator {
            get {
                return this.notRegisteredIndicatorField;
            }
            set {
                this.notRegisteredIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notRegisteredIndicatorSpecified {
            get {
                return this.notRegisteredIndicatorFieldSpecified;
            }
            set {
                this.notRegisteredIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public InputOutputCodeType inputOutputType {
            get {
                return this.inputOutputTypeField;
            }
            set {
                this.inputOutputTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inputOutputTypeSpecified {
            get {
                return this.inputOutputTypeFieldSpecified;
            }
            set {
                this.inputOutputTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string taxCode {
            get {
                return this.taxCodeField;
            }
            set {
                this.taxCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vertexTaxCode {
            get {
                return this.vertexTaxCodeField;
            }
            set {
                this.vertexTaxCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string reasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string filingCategoryCode {
            get {
                return this.filingCategoryCodeField;
            }
            set {
                this.filingCategoryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isService {
            get {
                return this.isServiceField;
            }
            set {
                this.isServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isServiceSpecified {
            get {
                return this.isServiceFieldSpecified;
            }
            set {
                this.isServiceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rateClassification {
            get {
                return this.rateClassificationField;
            }
            set {
                this.rateClassificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TaxCollectedFromPartyType taxCollectedFromParty {
            get {
                return this.taxCollectedFromPartyField;
            }
            set {
                this.taxCollectedFromPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxCollectedFromPartySpecified {
            get {
                return this.taxCollectedFromPartyFieldSpecified;
            }
            set {
                this.taxCollectedFromPartyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TaxStructureCodeType taxStructure {
            get {
                return this.taxStructureField;
            }
            set {
                this.taxStructureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxStructureSpecified {
            get {
                return this.taxStructureFieldSpecified;
            }
            set {
                this.taxStructureFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class TaxesTypeJurisdiction : JurisdictionType {
    }
}
