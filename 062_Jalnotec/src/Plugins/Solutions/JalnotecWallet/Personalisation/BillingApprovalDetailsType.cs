using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class BillingApprovalDetailsType
    {
        private ApprovalTypeType approvalTypeField;
        private ApprovalSubTypeType approvalSubTypeField;
        private bool approvalSubTypeFieldSpecified;
        private OrderDetailsType orderDetailsField;
        private PaymentDirectivesType paymentDirectivesField;
        private string customField;

        [XmlElementAttribute(Order = 0)]
        public ApprovalTypeType ApprovalType
        {
            get
            {
                return this.approvalTypeField;
            }
            set
            {
                this.approvalTypeField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public ApprovalSubTypeType ApprovalSubType
        {
            get
            {
                return this.approvalSubTypeField;
            }
            set
            {
                this.approvalSubTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ApprovalSubTypeSpecified
        {
            get
            {
                return this.approvalSubTypeFieldSpecified;
            }
            set
            {
                this.approvalSubTypeFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public OrderDetailsType OrderDetails
        {
            get
            {
                return this.orderDetailsField;
            }
            set
            {
                this.orderDetailsField = value;
            }
        }

        [XmlElementAttribute(Order = 3)]
        public PaymentDirectivesType PaymentDirectives
        {
            get
            {
                return this.paymentDirectivesField;
            }
            set
            {
                this.paymentDirectivesField = value;
            }
        }

        [XmlElementAttribute(Order = 4)]
        public string Custom
        {
            get
            {
                return this.customField;
            }
            set
            {
                this.customField = value;
            }
        }
    }
}
