using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum AllowedPaymentMethodType
    {
        Default,
        
        InstantPaymentOnly,
        
        AnyFundingSource,
        
        InstantFundingSource,
    }
}
