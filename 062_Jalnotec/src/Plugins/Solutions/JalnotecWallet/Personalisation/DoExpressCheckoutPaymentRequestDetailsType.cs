using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class DoExpressCheckoutPaymentRequestDetailsType
    {
        private PaymentActionCodeType paymentActionField;
        private bool paymentActionFieldSpecified;
        private string tokenField;
        private string payerIDField;
        private string orderURLField;
        private string msgSubIDField;
        private PaymentDetailsType[] paymentDetailsField;
        private string promoOverrideFlagField;
        private string promoCodeField;
        private EnhancedDataType enhancedDataField;
        private string softDescriptorField;
        private UserSelectedOptionType userSelectedOptionsField;
        private string giftMessageField;
        private string giftReceiptEnableField;
        private string giftWrapNameField;
        private BasicAmountType giftWrapAmountField;
        private string buyerMarketingEmailField;
        private string surveyQuestionField;
        private string[] surveyChoiceSelectedField;
        private string buttonSourceField;
        private bool skipBACreationField;
        private bool skipBACreationFieldSpecified;
        private string useSessionPaymentDetailsField;
        private CoupledBucketsType[] coupledBucketsField;
        private string clientIDField;
        private string productLineField;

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

        [XmlIgnoreAttribute()]
        public bool PaymentActionSpecified
        {
            get
            {
                return this.paymentActionFieldSpecified;
            }
            set
            {
                this.paymentActionFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string PayerID
        {
            get
            {
                return this.payerIDField;
            }
            set
            {
                this.payerIDField = value;
            }
        }

        [XmlElementAttribute(Order = 3)]
        public string OrderURL
        {
            get
            {
                return this.orderURLField;
            }
            set
            {
                this.orderURLField = value;
            }
        }

        [XmlElementAttribute(Order = 4)]
        public string MsgSubID
        {
            get
            {
                return this.msgSubIDField;
            }
            set
            {
                this.msgSubIDField = value;
            }
        }

        [XmlElementAttribute("PaymentDetails", Order = 5)]
        public PaymentDetailsType[] PaymentDetails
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

        [XmlElementAttribute(Order = 6)]
        public string PromoOverrideFlag
        {
            get
            {
                return this.promoOverrideFlagField;
            }
            set
            {
                this.promoOverrideFlagField = value;
            }
        }

        [XmlElementAttribute(Order = 7)]
        public string PromoCode
        {
            get
            {
                return this.promoCodeField;
            }
            set
            {
                this.promoCodeField = value;
            }
        }

        [XmlElementAttribute(Order = 8)]
        public EnhancedDataType EnhancedData
        {
            get
            {
                return this.enhancedDataField;
            }
            set
            {
                this.enhancedDataField = value;
            }
        }

        [XmlElementAttribute(Order = 9)]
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

        [XmlElementAttribute(Order = 10)]
        public UserSelectedOptionType UserSelectedOptions
        {
            get
            {
                return this.userSelectedOptionsField;
            }
            set
            {
                this.userSelectedOptionsField = value;
            }
        }

        [XmlElementAttribute(Order = 11)]
        public string GiftMessage
        {
            get
            {
                return this.giftMessageField;
            }
            set
            {
                this.giftMessageField = value;
            }
        }

        [XmlElementAttribute(Order = 12)]
        public string GiftReceiptEnable
        {
            get
            {
                return this.giftReceiptEnableField;
            }
            set
            {
                this.giftReceiptEnableField = value;
            }
        }

        [XmlElementAttribute(Order = 13)]
        public string GiftWrapName
        {
            get
            {
                return this.giftWrapNameField;
            }
            set
            {
                this.giftWrapNameField = value;
            }
        }

        [XmlElementAttribute(Order = 14)]
        public BasicAmountType GiftWrapAmount
        {
            get
            {
                return this.giftWrapAmountField;
            }
            set
            {
                this.giftWrapAmountField = value;
            }
        }

        [XmlElementAttribute(Order = 15)]
        public string BuyerMarketingEmail
        {
            get
            {
                return this.buyerMarketingEmailField;
            }
            set
            {
                this.buyerMarketingEmailField = value;
            }
        }

        [XmlElementAttribute(Order = 16)]
        public string SurveyQuestion
        {
            get
            {
                return this.surveyQuestionField;
            }
            set
            {
                this.surveyQuestionField = value;
            }
        }

        [XmlElementAttribute("SurveyChoiceSelected", Order = 17)]
        public string[] SurveyChoiceSelected
        {
            get
            {
                return this.surveyChoiceSelectedField;
            }
            set
            {
                this.surveyChoiceSelectedField = value;
            }
        }

        [XmlElementAttribute(Order = 18)]
        public string ButtonSource
        {
            get
            {
                return this.buttonSourceField;
            }
            set
            {
                this.buttonSourceField = value;
            }
        }

        [XmlElementAttribute(Order = 19)]
        public bool SkipBACreation
        {
            get
            {
                return this.skipBACreationField;
            }
            set
            {
                this.skipBACreationField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SkipBACreationSpecified
        {
            get
            {
                return this.skipBACreationFieldSpecified;
            }
            set
            {
                this.skipBACreationFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order = 20)]
        public string UseSessionPaymentDetails
        {
            get
            {
                return this.useSessionPaymentDetailsField;
            }
            set
            {
                this.useSessionPaymentDetailsField = value;
            }
        }

        [XmlElementAttribute("CoupledBuckets", Order = 21)]
        public CoupledBucketsType[] CoupledBuckets
        {
            get
            {
                return this.coupledBucketsField;
            }
            set
            {
                this.coupledBucketsField = value;
            }
        }

        [XmlElementAttribute(Order = 22)]
        public string ClientID
        {
            get
            {
                return this.clientIDField;
            }
            set
            {
                this.clientIDField = value;
            }
        }

        [XmlElementAttribute(Order = 23)]
        public string ProductLine
        {
            get
            {
                return this.productLineField;
            }
            set
            {
                this.productLineField = value;
            }
        }
    }
}
