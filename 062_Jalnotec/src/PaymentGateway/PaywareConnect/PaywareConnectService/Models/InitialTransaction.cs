/*
 * Request model for a new authorization or sale, serialized under a TRANSACTION root. On top of
 * the base fields it adds card, billing customer, amount and invoice elements. The gateway fills
 * it through a chain of With methods, each of which changes and returns the same instance, so
 * their order does not matter.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

namespace Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models
{
    [XmlRoot(ElementName = "TRANSACTION")]
    public class InitialTransaction : BaseTransaction
    {
        /// <summary>
        /// Defaults to 1, and no With method changes it, so every initial request sends this value.
        /// </summary>
        [XmlElement(ElementName = "PRESENT_FLAG")]
        public string PresentFlag { get; set; } = "1";

        public InitialTransaction()
        {
        }

        public InitialTransaction(PaywareConnectSettings paywareConnectSettings, TransactionType transactionType, Dictionary<string, string> overridenSettings)
            : base(paywareConnectSettings, transactionType, overridenSettings)
        {
        }

        [XmlElement(ElementName = "ACCT_NUM")]
        public string CardNumber { get; set; }

        /// <summary>
        /// Value-type fields are always serialized, so EXP_MONTH, EXP_YEAR and TAX_AMOUNT appear
        /// even when unset, as 0; TaxAmount is never assigned here.
        /// </summary>
        [XmlElement(ElementName = "EXP_MONTH")]
        public int ExpMonth { get; set; }

        [XmlElement(ElementName = "EXP_YEAR")]
        public int ExpYear { get; set; }

        [XmlElement(ElementName = "CARDHOLDER")]
        public string Cardholder { get; set; }

        [XmlElement(ElementName = "CUSTOMER_STREET")]
        public string CustomerStreet { get; set; }

        [XmlElement(ElementName = "CUSTOMER_ZIP")]
        public string CustomerZip { get; set; }

        [XmlElement(ElementName = "CUSTOMER_CITY")]
        public string CustomerCity { get; set; }

        [XmlElement(ElementName = "CUSTOMER_FIRSTNAME")]
        public string CustomerFirstname { get; set; }

        [XmlElement(ElementName = "CUSTOMER_LASTNAME")]
        public string CustomerLastname { get; set; }

        [XmlElement(ElementName = "CUSTOMER_STATE")]
        public string CustomerState { get; set; }

        [XmlElement(ElementName = "CVV2")]
        public string Cvv2 { get; set; }

        [XmlElement(ElementName = "INVOICE")]
        public string Invoice { get; set; }

        [XmlElement(ElementName = "TAX_AMOUNT")]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// The number and security code arrive already converted by the caller; only the holder
        /// name and expiry are read from the card object.
        /// </summary>
        public InitialTransaction WithCard(CreditCardDto creditCard, string creditCardNumber, string cvv2)
        {
            this.CardNumber = creditCardNumber;
            this.Cardholder = creditCard.CardHolderName;
            this.Cvv2 = cvv2;
            this.ExpMonth = creditCard.ExpirationMonth;
            this.ExpYear = creditCard.ExpirationYear;

            return this;
        }

        /// <summary>
        /// Only Address1 is sent as the street; no other address line is mapped.
        /// </summary>
        public InitialTransaction WithCustomer(CreditCardAddressDto billToAddress)
        {
            this.CustomerCity = billToAddress.City;
            this.CustomerFirstname = billToAddress.FirstName;
            this.CustomerLastname = billToAddress.LastName;
            this.CustomerState = billToAddress.State;
            this.CustomerStreet = billToAddress.Address1;
            this.CustomerZip = billToAddress.PostalCode;

            return this;
        }

        /// <summary>
        /// Same formatting as FollowingTransaction: 99.999 becomes 100.00, and the output always
        /// uses a dot as the separator.
        /// </summary>
        public InitialTransaction WithAmount(decimal amount)
        {
            this.TransAmount = amount.ToString("0.00", CultureInfo.InvariantCulture);
            return this;
        }

        /// <summary>
        /// The order reference number is sent as the INVOICE element.
        /// </summary>
        public InitialTransaction WithOrderNumber(string orderNumber)
        {
            this.Invoice = orderNumber;
            return this;
        }
    }
}
