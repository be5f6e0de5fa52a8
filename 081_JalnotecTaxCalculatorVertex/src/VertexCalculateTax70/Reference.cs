namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    
    
    /// <summary>
    /// Holds imposition information that is used by some taxes.  For example, fees and local option taxes will have their imposition included.  In Germany, Import VAT and standard sales tax have impositions as well.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class TaxesTypeImposition {
        
        private bool userDefinedField;
        
        private bool userDefinedFieldSpecified;
        
        private string impositionIdField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool userDefined {
            get {
                return this.userDefinedField;
            }
            set {
                this.userDefinedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDefinedSpecified {
            get {
                return this.userDefinedFieldSpecified;
            }
            set {
                this.userDefinedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string impositionId {
            get {
                return this.impositionIdField;
            }
            set {
                this.impositionIdField = value;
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
    
    /// <summary>
    /// Holds a value identifying the imposition type as well as the attribute flags for overridding.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class TaxesTypeImpositionType {
        
        private bool userDefinedField;
        
        private bool userDefinedFieldSpecified;
        
        private string impositionTypeIdField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool userDefined {
            get {
                return this.userDefinedField;
            }
            set {
                this.userDefinedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDefinedSpecified {
            get {
                return this.userDefinedFieldSpecified;
            }
            set {
                this.userDefinedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string impositionTypeId {
            get {
                return this.impositionTypeIdField;
            }
            set {
                this.impositionTypeIdField = value;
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
    
    /// <summary>
    /// Holds the value of the tax rule used to calculate tax.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class RuleType {
        
        private bool userDefinedField;
        
        private bool userDefinedFieldSpecified;
        
        private bool salesTaxHolidayIndicatorField;
        
        private bool salesTaxHolidayIndicatorFieldSpecified;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool userDefined {
            get {
                return this.userDefinedField;
            }
            set {
                this.userDefinedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDefinedSpecified {
            get {
                return this.userDefinedFieldSpecified;
            }
            set {
                this.userDefinedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool salesTaxHolidayIndicator {
            get {
                return this.salesTaxHolidayIndicatorField;
            }
            set {
                this.salesTaxHolidayIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool salesTaxHolidayIndicatorSpecified {
            get {
                return this.salesTaxHolidayIndicatorFieldSpecified;
            }
            set {
                this.salesTaxHolidayIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="positiveInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// If the taxpayer has one or more certificates, the indentification number of those certificates are returned.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class TaxesTypeCertificateNumber {
        
        private string certificateTypeField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string certificateType {
            get {
                return this.certificateTypeField;
            }
            set {
                this.certificateTypeField = value;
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
    public class TaxesTypeFilingCurrencyAmounts {
        
        private CurrencyConversion currencyConversionField;
        
        private decimal filingCalculatedTaxField;
        
        private bool filingCalculatedTaxFieldSpecified;
        
        private decimal filingExemptField;
        
        private bool filingExemptFieldSpecified;
        
        private decimal filingNonTaxableField;
        
        private bool filingNonTaxableFieldSpecified;
        
        private decimal filingTaxableField;
        
        private bool filingTaxableFieldSpecified;
        
        private decimal filingRecoverableAmountField;
        
        private bool filingRecoverableAmountFieldSpecified;
        
        private decimal filingUnrecoverableAmountField;
        
        private bool filingUnrecoverableAmountFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CurrencyConversion CurrencyConversion {
            get {
                return this.currencyConversionField;
            }
            set {
                this.currencyConversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal FilingCalculatedTax {
            get {
                return this.filingCalculatedTaxField;
            }
            set {
                this.filingCalculatedTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilingCalculatedTaxSpecified {
            get {
                return this.filingCalculatedTaxFieldSpecified;
            }
            set {
                this.filingCalculatedTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal FilingExempt {
            get {
                return this.filingExemptField;
            }
            set {
                this.filingExemptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilingExemptSpecified {
            get {
                return this.filingExemptFieldSpecified;
            }
            set {
                this.filingExemptFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal FilingNonTaxable {
            get {
                return this.filingNonTaxableField;
            }
            set {
                this.filingNonTaxableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilingNonTaxableSpecified {
            get {
                return this.filingNonTaxableFieldSpecified;
            }
            set {
                this.filingNonTaxableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal FilingTaxable {
            get {
                return this.filingTaxableField;
            }
            set {
                this.filingTaxableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilingTaxableSpecified {
            get {
                return this.filingTaxableFieldSpecified;
            }
            set {
                this.filingTaxableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal FilingRecoverableAmount {
            get {
                return this.filingRecoverableAmountField;
            }
            set {
                this.filingRecoverableAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilingRecoverableAmountSpecified {
            get {
                return this.filingRecoverableAmountFieldSpecified;
            }
            set {
                this.filingRecoverableAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal FilingUnrecoverableAmount {
            get {
                return this.filingUnrecoverableAmountField;
            }
            set {
                this.filingUnrecoverableAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilingUnrecoverableAmountSpecified {
            get {
                return this.filingUnrecoverableAmountFieldSpecified;
            }
            set {
                this.filingUnrecoverableAmountFieldSpecified = value;
            }
        }
    }
}
