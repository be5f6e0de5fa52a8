using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class DoDirectPaymentRequestDetailsType
    {
        private PaymentActionCodeType paymentActionField;
        private PaymentDetailsType paymentDetailsField;
        private CreditCardDetailsType creditCardField;
        private string iPAddressField;
        private string merchantSessionIdField;
        private bool returnFMFDetailsField;
        private bool returnFMFDetailsFieldSpecified;
        private string softDescriptorField;
        private string softDescriptorCityField;

        [XmlElementAttribute(Order = 0)]
        public PaymentActionCodeType PaymentAction
        {
            get
            {
                return this.paymentActionField;
            }
            set
            {
                this.paymentActionField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public PaymentDetailsType PaymentDetails
        {
            get
            {
                return this.paymentDetailsField;
            }
            set
            {
                this.paymentDetailsField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public CreditCardDetailsType CreditCard
        {
            get
            {
                return this.creditCardField;
            }
            set
            {
                this.creditCardField = value;
            }
        }

        [XmlElementAttribute(Order = 3)]
        public string IPAddress
        {
            get
            {
                return this.iPAddressField;
            }
            set
            {
                this.iPAddressField = value;
            }
        }

        [XmlElementAttribute(Order = 4)]
        public string MerchantSessionId
        {
            get
            {
                return this.merchantSessionIdField;
            }
            set
            {
                this.merchantSessionIdField = value;
            }
        }

        [XmlElementAttribute(Order = 5)]
        public bool ReturnFMFDetails
        {
            get
            {
                return this.returnFMFDetailsField;
            }
            set
            {
                this.returnFMFDetailsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ReturnFMFDetailsSpecified
        {
            get
            {
                return this.returnFMFDetailsFieldSpecified;
            }
            set
            {
                this.returnFMFDetailsFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order = 6)]
        public string SoftDescriptor
        {
            get
            {
                return this.softDescriptorField;
            }
            set
            {
                this.softDescriptorField = value;
            }
        }

        [XmlElementAttribute(Order = 7)]
        public string SoftDescriptorCity
        {
            get
            {
                return this.softDescriptorCityField;
            }
            set
            {
                this.softDescriptorCityField = value;
            }
        }
    }
}
