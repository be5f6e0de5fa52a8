using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class PaymentDirectivesType
    {
        private MerchantPullPaymentCodeType paymentTypeField;
        private bool paymentTypeFieldSpecified;

        [XmlElementAttribute(Order = 0)]
        public MerchantPullPaymentCodeType PaymentType
        {
            get
            {
                return this.paymentTypeField;
            }
            set
            {
                this.paymentTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool PaymentTypeSpecified
        {
            get
            {
                return this.paymentTypeFieldSpecified;
            }
            set
            {
                this.paymentTypeFieldSpecified = value;
            }
        }
    }
}
