namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70
{
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public enum JurisdictionLevelCodeType
    {
        
        APO,
        
        BOROUGH,
        
        CITY,
        
        COUNTRY,
        
        COUNTY,
        
        DISTRICT,
        
        FPO,
        
        LOCAL_IMPROVEMENT_DISTRICT,
        
        PARISH,
        
        PROVINCE,
        
        SPECIAL_PURPOSE_DISTRICT,
        
        STATE,
        
        TERRITORY,
        
        TOWNSHIP,
        
        TRADE_BLOCK,
        
        TRANSIT_DISTRICT,
    }
}
