using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class IdentityTokenInfoType
    {
        private string accessTokenField;

        [XmlElementAttribute(Order = 0)]
        public string AccessToken
        {
            get
            {
                return this.accessTokenField;
            }
            set
            {
                this.accessTokenField = value;
            }
        }
    }
}
