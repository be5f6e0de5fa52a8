using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class MobileIDInfoType
    {
        private string sessionTokenField;

        [XmlElementAttribute(Order = 0)]
        public string SessionToken
        {
            get
            {
                return this.sessionTokenField;
            }
            set
            {
                this.sessionTokenField = value;
            }
        }
    }
}
