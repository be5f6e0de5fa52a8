using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class InfoSharingDirectivesType
    {
        private string reqBillingAddressField;

        [XmlElementAttribute(Order = 0)]
        public string ReqBillingAddress
        {
            get
            {
                return this.reqBillingAddressField;
            }
            set
            {
                this.reqBillingAddressField = value;
            }
        }
    }
}
