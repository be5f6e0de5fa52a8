namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70
{
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public enum LookupResultType
    {
        
        NORMAL,
        
        BAD_REGION_FIELDS,
        
        BAD_STREET_INFORMATION,
        
        IGNORED_REGION_FIELDS,
        
        MAX_TAXAREAS_EXCEEDED,
        
        MAX_FULL_ADDRESSES_EXCEEDED,
        
        MIN_AGGREGATE_CONFIDENCE_EXCEEDED,
        
        CONFIDENCE_INDICATOR_SUPPRESSED,
        
        PRECEDES_CONFIDENCE_INDICATOR_FUNCTIONALITY,
    }
}
