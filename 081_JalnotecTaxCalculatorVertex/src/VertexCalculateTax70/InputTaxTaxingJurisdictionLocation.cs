  namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
      [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
      public partial class InputTaxTaxingJurisdictionLocation : TaxingJurisdictionLocationType {
      }
  }
