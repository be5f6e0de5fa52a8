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
    public class paymentMaskedType
    {

        private object itemField;


        [XmlElement("bankAccount", typeof(bankAccountMaskedType))]
        [XmlElement("creditCard", typeof(creditCardMaskedType))]
        [XmlElement("tokenInformation", typeof(tokenMaskedType))]
        public object Item
        {
            get
            {
                return itemField;
            }
            set
            {
                itemField = value;
            }
        }
    }
}
