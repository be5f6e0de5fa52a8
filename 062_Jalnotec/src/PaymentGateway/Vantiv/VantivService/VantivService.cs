namespace Jalnotec.PaymentGateway.Vantiv.VantivService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace="http://www.litle.com/schema")]
    public enum IIASFlagType
    {
        Y,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace="http://www.litle.com/schema", IncludeInSchema=false)]
    public enum Item1ChoiceType
    {
        cardholderAuthentication,
        
        fraudCheck,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace="http://www.litle.com/schema", IncludeInSchema=false)]
    public enum ItemChoiceType1
    {
        city,
        phone,
        url,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace="http://www.litle.com/schema", IncludeInSchema=false)]
    public enum ItemChoiceType2
    {
        payerEmail,
        
        payerId,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace="http://www.litle.com/schema", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {
        expDate,
        
        number,
        
        track,

        type,
    }
}
