using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Jalnotec.Plugins.Solutions.JalnotecWallet.Personalisation
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class SetMobileCheckoutRequestDetailsType
    {
        private PhoneNumberType buyerPhoneField;
        private BasicAmountType itemAmountField;
        private BasicAmountType taxField;
        private BasicAmountType shippingField;
        private string itemNameField;
        private string itemNumberField;
        private string customField;
        private string invoiceIDField;
        private string returnURLField;
        private string cancelURLField;
        private int addressDisplayOptionsField;
        private bool addressDisplayOptionsFieldSpecified;
        private int sharePhoneField;
        private bool sharePhoneFieldSpecified;
        private AddressType shipToAddressField;
        private string buyerEmailField;

        [XmlElementAttribute(Order = 0)]
        public PhoneNumberType BuyerPhone
        {
            get
            {
                return this.buyerPhoneField;
            }
            set
            {
                this.buyerPhoneField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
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

        [XmlElementAttribute(Order = 2)]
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

        [XmlElementAttribute(Order = 3)]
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

        [XmlElementAttribute(Order = 4)]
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

        [XmlElementAttribute(Order = 5)]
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

        [XmlElementAttribute(Order = 6)]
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

        [XmlElementAttribute(Order = 7)]
        public string InvoiceID
        {
            get
            {
                return this.invoiceIDField;
            }
            set
            {
                this.invoiceIDField = value;
            }
        }

        [XmlElementAttribute(Order = 8)]
        public string ReturnURL
        {
            get
            {
                return this.returnURLField;
            }
            set
            {
                this.returnURLField = value;
            }
        }

        [XmlElementAttribute(Order = 9)]
        public string CancelURL
        {
            get
            {
                return this.cancelURLField;
            }
            set
            {
                this.cancelURLField = value;
            }
        }

        [XmlElementAttribute(Order = 10)]
        public int AddressDisplayOptions
        {
            get
            {
                return this.addressDisplayOptionsField;
            }
            set
            {
                this.addressDisplayOptionsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AddressDisplayOptionsSpecified
        {
            get
            {
                return this.addressDisplayOptionsFieldSpecified;
            }
            set
            {
                this.addressDisplayOptionsFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order = 11)]
        public int SharePhone
        {
            get
            {
                return this.sharePhoneField;
            }
            set
            {
                this.sharePhoneField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SharePhoneSpecified
        {
            get
            {
                return this.sharePhoneFieldSpecified;
            }
            set
            {
                this.sharePhoneFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Order = 12)]
        public AddressType ShipToAddress
        {
            get
            {
                return this.shipToAddressField;
            }
            set
            {
                this.shipToAddressField = value;
            }
        }

        [XmlElementAttribute(Order = 13)]
        public string BuyerEmail
        {
            get
            {
                return this.buyerEmailField;
            }
            set
            {
                this.buyerEmailField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public class PhoneNumberType
    {
        private string countryCodeField;
        private string phoneNumberField;
        private string extensionField;

        [XmlElementAttribute(Order = 0)]
        public string CountryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string PhoneNumber
        {
            get
            {
                return this.phoneNumberField;
            }
            set
            {
                this.phoneNumberField = value;
            }
        }

        [XmlElementAttribute(Order = 2)]
        public string Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }
    }
}
