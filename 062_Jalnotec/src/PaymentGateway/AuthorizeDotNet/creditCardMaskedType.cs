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
    public class creditCardMaskedType
    {
        private string cardNumberField;

        private string expirationDateField;

        private string cardTypeField;

        private cardArt cardArtField;

        private string issuerNumberField;

        private bool isPaymentTokenField;

        private bool isPaymentTokenFieldSpecified;

        public string cardNumber
        {
            get
            {
                return cardNumberField;
            }
            set
            {
                cardNumberField = value;
            }
        }

        public string expirationDate
        {
            get
            {
                return expirationDateField;
            }
            set
            {
                expirationDateField = value;
            }
        }

        public string cardType
        {
            get
            {
                return cardTypeField;
            }
            set
            {
                cardTypeField = value;
            }
        }

        public cardArt cardArt
        {
            get
            {
                return cardArtField;
            }
            set
            {
                cardArtField = value;
            }
        }

        public string issuerNumber
        {
            get
            {
                return issuerNumberField;
            }
            set
            {
                issuerNumberField = value;
            }
        }

        public bool isPaymentToken
        {
            get
            {
                return isPaymentTokenField;
            }
            set
            {
                isPaymentTokenField = value;
            }
        }

        [XmlIgnore]
        public bool isPaymentTokenSpecified
        {
            get
            {
                return isPaymentTokenFieldSpecified;
            }
            set
            {
                isPaymentTokenFieldSpecified = value;
            }
        }
    }
}
