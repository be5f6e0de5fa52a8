using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class CreateMobilePaymentRequestDetailsType
    {
        private MobilePaymentCodeType paymentTypeField;
        private PaymentActionCodeType paymentActionField;
        private PhoneNumberType senderPhoneField;
        private MobileRecipientCodeType recipientTypeField;
        private string recipientEmailField;
        private PhoneNumberType recipientPhoneField;
        private BasicAmountType itemAmountField;
        private BasicAmountType taxField;
        private BasicAmountType shippingField;
        private string itemNameField;
        private string itemNumberField;
        private string noteField;
        private string customIDField;
        private string sharePhoneNumberField;
        private string shareHomeAddressField;

        [XmlElementAttribute(Order = 0)]
        public MobilePaymentCodeType PaymentType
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

        [XmlElementAttribute(Order = 1)]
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

        [XmlElementAttribute(Order = 2)]
        public PhoneNumberType SenderPhone
        {
            get
            {
                return this.senderPhoneField;
            }
            set
            {
                this.senderPhoneField = value;
            }
        }

        [XmlElementAttribute(Order = 3)]
        public MobileRecipientCodeType RecipientType
        {
            get
            {
                return this.recipientTypeField;
            }
            set
            {
                this.recipientTypeField = value;
            }
        }

        [XmlElementAttribute(Order = 4)]
        public string RecipientEmail
        {
            get
            {
                return this.recipientEmailField;
            }
            set
            {
                this.recipientEmailField = value;
            }
        }

        [XmlElementAttribute(Order = 5)]
        public PhoneNumberType RecipientPhone
        {
            get
            {
                return this.recipientPhoneField;
            }
            set
            {
                this.recipientPhoneField = value;
            }
        }

        [XmlElementAttribute(Order = 6)]
        public BasicAmountType ItemAmount
        {
            get
            {
                return this.itemAmountField;
            }
            set
            {
                this.itemAmountField = value;
            }
        }

        [XmlElementAttribute(Order = 7)]
        public BasicAmountType Tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        [XmlElementAttribute(Order = 8)]
        public BasicAmountType Shipping
        {
            get
            {
                return this.shippingField;
            }
            set
            {
                this.shippingField = value;
            }
        }

        [XmlElementAttribute(Order = 9)]
        public string ItemName
        {
            get
            {
                return this.itemNameField;
            }
            set
            {
                this.itemNameField = value;
            }
        }

        [XmlElementAttribute(Order = 10)]
        public string ItemNumber
        {
            get
            {
                return this.itemNumberField;
            }
            set
            {
                this.itemNumberField = value;
            }
        }

        [XmlElementAttribute(Order = 11)]
        public string Note
        {
            get
            {
                return this.noteField;
            }
            set
            {
                this.noteField = value;
            }
        }

        [XmlElementAttribute(Order = 12)]
        public string CustomID
        {
            get
            {
                return this.customIDField;
            }
            set
            {
                this.customIDField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer", Order = 13)]
        public string SharePhoneNumber
        {
            get
            {
                return this.sharePhoneNumberField;
            }
            set
            {
                this.sharePhoneNumberField = value;
            }
        }

        [XmlElementAttribute(DataType = "integer", Order = 14)]
        public string ShareHomeAddress
        {
            get
            {
                return this.shareHomeAddressField;
            }
            set
            {
                this.shareHomeAddressField = value;
            }
        }
    }
}
