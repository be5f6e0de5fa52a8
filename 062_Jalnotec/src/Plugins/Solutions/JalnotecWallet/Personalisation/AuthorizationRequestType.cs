using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class AuthorizationRequestType
    {
        private bool isRequestedField;

        [XmlElementAttribute(Order = 0)]
        public bool IsRequested
        {
            get
            {
                return this.isRequestedField;
            }
            set
            {
                this.isRequestedField = value;
            }
        }
    }
}
