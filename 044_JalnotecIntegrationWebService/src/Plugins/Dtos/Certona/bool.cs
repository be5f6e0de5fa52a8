namespace Jalnotec.Integration.WebService.PlugIns.Dtos.Certona {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    public enum @bool {
        
        y,
        
        Y,
        
        Yes,
        
        yes,

        n,

        N,

        No,

        no,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        True,
        
        False,
        
        @true,
        
        @false,
    }
}
