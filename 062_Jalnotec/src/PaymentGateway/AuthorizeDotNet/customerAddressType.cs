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
    [XmlInclude(typeof(customerAddressExType))]
    public class customerAddressType : nameAndAddressType
    {
        private string phoneNumberField;

        private string faxNumberField;

        private string emailField;

        public string phoneNumber
        {
            get
            {
                return phoneNumberField;
            }
            set
            {
                phoneNumberField = value;
            }
        }

        public string faxNumber
        {
            get
            {
                return faxNumberField;
            }
            set
            {
                faxNumberField = value;
            }
        }

        public string email
        {
            get
            {
                return emailField;
            }
            set
            {
                emailField = value;
            }
        }
    }
}
