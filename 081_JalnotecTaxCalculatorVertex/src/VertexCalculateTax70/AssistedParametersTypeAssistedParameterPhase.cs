namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70
{
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public enum AssistedParametersTypeAssistedParameterPhase
    {
        
        PRE,
        
        POST,
    }
}
