  namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
      [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
      public partial class InputTax {
          
          private InputTaxTaxingJurisdictionLocation taxingJurisdictionLocationField;
          
          private decimal inputAmountField;
          
          private decimal invoiceTaxRateField;
          
          private bool invoiceTaxRateFieldSpecified;
          
          private decimal blockingOverridePercentField;
          
          private bool blockingOverridePercentFieldSpecified;
          
          private decimal partialExemptRecoverableOverridePercentField;
          
          private bool partialExemptRecoverableOverridePercentFieldSpecified;
          
          private bool isImportField;
          
          public InputTax() {
              this.isImportField = false;
          }
          
          [System.Xml.Serialization.XmlElementAttribute(Order=0)]
          public InputTaxTaxingJurisdictionLocation TaxingJurisdictionLocation {
              get {
                  return this.taxingJurisdictionLocationField;
              }
              set {
                  this.taxingJurisdictionLocationField = value;
              }
          }
          
          [System.Xml.Serialization.XmlElementAttribute(Order=1)]
          public decimal InputAmount {
              get {
                  return this.inputAmountField;
              }
              set {
                  this.inputAmountField = value;
              }
          }
          
          [System.Xml.Serialization.XmlElementAttribute(Order=2)]
          public decimal InvoiceTaxRate {
              get {
                  return this.invoiceTaxRateField;
              }
              set {
                  this.invoiceTaxRateField = value;
              }
          }
          
          [System.Xml.Serialization.XmlIgnoreAttribute()]
          public bool InvoiceTaxRateSpecified {
              get {
                  return this.invoiceTaxRateFieldSpecified;
              }
              set {
                  this.invoiceTaxRateFieldSpecified = value;
              }
          }
          
          [System.Xml.Serialization.XmlElementAttribute(Order=3)]
          public decimal BlockingOverridePercent {
              get {
                  return this.blockingOverridePercentField;
              }
              set {
                  this.blockingOverridePercentField = value;
              }
          }
          
          [System.Xml.Serialization.XmlIgnoreAttribute()]
          public bool BlockingOverridePercentSpecified {
              get {
                  return this.blockingOverridePercentFieldSpecified;
              }
              set {
                  this.blockingOverridePercentFieldSpecified = value;
              }
          }
          
          [System.Xml.Serialization.XmlElementAttribute(Order=4)]
          public decimal PartialExemptRecoverableOverridePercent {
              get {
                  return this.partialExemptRecoverableOverridePercentField;
              }
              set {
                  this.partialExemptRecoverableOverridePercentField = value;
              }
          }
          
          [System.Xml.Serialization.XmlIgnoreAttribute()]
          public bool PartialExemptRecoverableOverridePercentSpecified {
              get {
                  return this.partialExemptRecoverableOverridePercentFieldSpecified;
              }
              set {
                  this.partialExemptRecoverableOverridePercentFieldSpecified = value;
              }
          }
          
          [System.Xml.Serialization.XmlAttributeAttribute()]
          [System.ComponentModel.DefaultValueAttribute(false)]
          public bool isImport {
              get {
                  return this.isImportField;
              }
              set {
                  this.isImportField = value;
              }
          }
      }
  }
