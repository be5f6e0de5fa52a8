using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public class customerPaymentProfileListItemType
    {
        private bool defaultPaymentProfileField;

        private bool defaultPaymentProfileFieldSpecified;

        private int customerPaymentProfileIdField;

        private int customerProfileIdField;

        private customerAddressType billToField;

        private paymentMaskedType paymentField;

        public bool defaultPaymentProfile
        {
            get
            {
                return defaultPaymentProfileField;
            }
            set
            {
                defaultPaymentProfileField = value;
            }
        }

        [XmlIgnore]
        public bool defaultPaymentProfileSpecified
        {
            get
            {
                return defaultPaymentProfileFieldSpecified;
            }
            set
            {
                defaultPaymentProfileFieldSpecified = value;
            }
        }

        public int customerPaymentProfileId
        {
            get
            {
                return customerPaymentProfileIdField;
            }
            set
            {
                customerPaymentProfileIdField = value;
            }
        }

        public int customerProfileId
        {
            get
            {
                return customerProfileIdField;
            }
            set
            {
                customerProfileIdField = value;
            }
        }

        public customerAddressType billTo
        {
            get
            {
                return billToField;
            }
            set
            {
                billToField = value;
            }
        }

        public paymentMaskedType payment
        {
            get
            {
                return paymentField;
            }
            set
            {
                paymentField = value;
            }
        }
    }
}
