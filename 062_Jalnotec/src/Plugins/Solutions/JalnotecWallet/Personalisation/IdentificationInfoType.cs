using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class IdentificationInfoType
    {
        private MobileIDInfoType mobileIDInfoField;
        private RememberMeIDInfoType rememberMeIDInfoField;
        private IdentityTokenInfoType identityTokenInfoField;

        [XmlElementAttribute(Order = 0)]
        public MobileIDInfoType MobileIDInfo
        {
            get
            {
                return this.mobileIDInfoField;
            }
            set
            {
                this.mobileIDInfoField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public RememberMeIDInfoType RememberMeIDInfo
        {
            get
            {
                return this.rememberMeIDInfoField;
            }
            set
            {
                this.rememberMeIDInfoField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public IdentityTokenInfoType IdentityTokenInfo
        {
            get
            {
                return this.identityTokenInfoField;
            }
            set
            {
                this.identityTokenInfoField = value;
            }
        }
    }
}
