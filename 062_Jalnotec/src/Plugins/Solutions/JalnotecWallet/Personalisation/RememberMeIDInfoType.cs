using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class RememberMeIDInfoType
    {
        private string externalRememberMeIDField;

        [XmlElementAttribute(Order = 0)]
        public string ExternalRememberMeID
        {
            get
            {
                return this.externalRememberMeIDField;
            }
            set
            {
                this.externalRememberMeIDField = value;
            }
        }
    }
}
