using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class BuyerDetailType
    {
        private IdentificationInfoType identificationInfoField;
        private string riskSessionCorrelationIDField;
        private string buyerIPAddressField;

        [XmlElementAttribute(Order = 0)]
        public IdentificationInfoType IdentificationInfo
        {
            get
            {
                return this.identificationInfoField;
            }
            set
            {
                this.identificationInfoField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string RiskSessionCorrelationID
        {
            get
            {
                return this.riskSessionCorrelationIDField;
            }
            set
            {
                this.riskSessionCorrelationIDField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string BuyerIPAddress
        {
            get
            {
                return this.buyerIPAddressField;
            }
            set
            {
                this.buyerIPAddressField = value;
            }
        }
    }
}
