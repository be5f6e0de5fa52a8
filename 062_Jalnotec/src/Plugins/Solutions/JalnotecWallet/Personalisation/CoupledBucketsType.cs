using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class CoupledBucketsType
    {
        private CoupleType coupleTypeField;
        private bool coupleTypeFieldSpecified;
        private string coupledPaymentRequestIDField;
        private string[] paymentRequestIDField;

        [XmlElementAttribute(Order = 0)]
        public CoupleType CoupleType
        {
            get
            {
                return this.coupleTypeField;
            }
            set
            {
                this.coupleTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool CoupleTypeSpecified
        {
            get
            {
                return this.coupleTypeFieldSpecified;
            }
            set
            {
                this.coupleTypeFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string CoupledPaymentRequestID
        {
            get
            {
                return this.coupledPaymentRequestIDField;
            }
            set
            {
                this.coupledPaymentRequestIDField = value;
            }
        }

        [XmlElementAttribute("PaymentRequestID", Order = 2)]
        public string[] PaymentRequestID
        {
            get
            {
                return this.paymentRequestIDField;
            }
            set
            {
                this.paymentRequestIDField = value;
            }
        }
    }
}
