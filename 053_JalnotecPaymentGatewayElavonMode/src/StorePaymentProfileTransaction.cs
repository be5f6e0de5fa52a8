/*
 * Request that sends card and billing details together with an ssl_add_token flag. Its name,
 * address and card fields and their Truncate limits repeat those of InitialTransaction, so
 * changing a limit in one class leaves the other unchanged. Unlike InitialTransaction, it has no
 * amount, tax or 3-D Secure fields, and CardPresent here is limited to one character.
 */
using System.Xml.Serialization;
using Jalnotec.PaymentGateway.Elavon.Models.Interfaces;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    [XmlRoot("txn", Namespace = "")]
    public class StorePaymentProfileTransaction : BaseTransaction, IAddTokenToCardData, ICreditCardDetailsData, IAddressDetailsData
    {
        /// <summary>
        /// Passes the settings and transaction type to BaseTransaction when code builds a request.
        /// </summary>
        public StorePaymentProfileTransaction(ElavonSettings elavonSettings, string transactionType)
            : base(elavonSettings, transactionType)
        {
        }

        /// <summary>
        /// Public parameterless constructor that XmlSerializer requires to create instances when
        /// reading XML.
        /// </summary>
        public StorePaymentProfileTransaction()
        {

        }

        private string firstName;
        [XmlElement(ElementName = "ssl_first_name")]
        public string FirstName
        {
            get => firstName;
            set => firstName = value.Truncate(50);
        }

        private string lastName;
        [XmlElement(ElementName = "ssl_last_name")]
        public string LastName
        {
            get => lastName;
            set => lastName = value.Truncate(50);
        }

        private string address1;
        [XmlElement(ElementName = "ssl_avs_address")]
        public string Address1
        {
            get => address1;
            set => address1 = value.Truncate(30);
        }

        /// <summary>
        /// City, State and Country are stored as assigned, with no length limit.
        /// </summary>
        [XmlElement(ElementName = "ssl_city")]
        public string City { get; set; }

        [XmlElement(ElementName = "ssl_state")]
        public string State { get; set; }

        [XmlElement(ElementName = "ssl_country")]
        public string Country { get; set; }

        private string zip;
        [XmlElement(ElementName = "ssl_avs_zip")]
        public string Zip
        {
            get => zip;
            set => zip = value.Truncate(9);
        }

        private string tokenAdd;
        [XmlElement(ElementName = "ssl_add_token")]
        public string TokenAdd
        {
            get => tokenAdd;
            // TokenAdd is limited to one character through Truncate.
            set => tokenAdd = value.Truncate(1);
        }

        private string entryMode;
        [XmlElement(ElementName = "ssl_entry_mode")]
        public string EntryMode
        {
            get => entryMode;
            set => entryMode = value.Truncate(2);
        }

        /// <summary>
        /// CardNumber and Cvv have no Truncate call and go out as assigned.
        /// </summary>
        [XmlElement(ElementName = "ssl_card_number")]
        public string CardNumber { get; set; }

        private string expireDate;
        [XmlElement(ElementName = "ssl_exp_date")]
        public string ExpireDate
        {
            get => expireDate;
            set => expireDate = value.Truncate(4);
        }

        [XmlElement(ElementName = "ssl_cvv2cvc2")]
        public string Cvv { get; set; }

        private string cvvIndicator;
        [XmlElement(ElementName = "ssl_cvv2cvc2_indicator")]
        public string CvvIndicator
        {
            get => cvvIndicator;
            set => cvvIndicator = value.Truncate(1);
        }

        private string cardPresent;
        [XmlElement(ElementName = "ssl_card_present")]
        public string CardPresent
        {
            get => cardPresent;
            set => cardPresent = value.Truncate(1);
        }
    }
}
