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
    public class bankAccountMaskedType
    {
        private bankAccountTypeEnum accountTypeField;

        private bool accountTypeFieldSpecified;

        private string routingNumberField;

        private string accountNumberField;

        private string nameOnAccountField;

        private echeckTypeEnum echeckTypeField;

        private bool echeckTypeFieldSpecified;

        private string bankNameField;

        public bankAccountTypeEnum accountType
        {
            get
            {
                return accountTypeField;
            }
            set
            {
                accountTypeField = value;
            }
        }

        [XmlIgnore]
        public bool accountTypeSpecified
        {
            get
            {
                return accountTypeFieldSpecified;
            }
            set
            {
                accountTypeFieldSpecified = value;
            }
        }

        public string routingNumber
        {
            get
            {
                return routingNumberField;
            }
            set
            {
                routingNumberField = value;
            }
        }

        public string accountNumber
        {
            get
            {
                return accountNumberField;
            }
            set
            {
                accountNumberField = value;
            }
        }

        public string nameOnAccount
        {
            get
            {
                return nameOnAccountField;
            }
            set
            {
                nameOnAccountField = value;
            }
        }

        public echeckTypeEnum echeckType
        {
            get
            {
                return echeckTypeField;
            }
            set
            {
                echeckTypeField = value;
            }
        }

        [XmlIgnore]
        public bool echeckTypeSpecified
        {
            get
            {
                return echeckTypeFieldSpecified;
            }
            set
            {
                echeckTypeFieldSpecified = value;
            }
        }

        public string bankName
        {
            get
            {
                return bankNameField;
            }
            set
            {
                bankNameField = value;
            }
        }
    }
}
