namespace Jalnotec.Integration.WebService.PlugIns.Dtos.Monetate {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("availability", Namespace="", IsNullable=false)]
    public enum availabilityType {
        
        [System.Xml.Serialization.XmlEnumAttribute("In Stock")]
        InStock,
        
        [System.Xml.Serialization.XmlEnumAttribute("Out Of Stock")]
        OutOfStock,
    }
}
