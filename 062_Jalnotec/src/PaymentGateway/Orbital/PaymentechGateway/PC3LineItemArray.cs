namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="PC3LineItemArray", Namespace="urn:ws.paymentech.net/PaymentechGateway", ItemName="PC3LineItem")]
    public class PC3LineItemArray : System.Collections.Generic.List<PC3LineItemElement> {
        
        public PC3LineItemArray() {
        }
    }
}
