namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    /// <summary>
    /// Card details passed to the gateway: type, holder, full and masked number, numeric expiry
    /// month and year, security code, browser info, and a separate address.
    /// </summary>
    public class CreditCardDto
    {
        public string CardType { get; set; }

        public string CardHolderName { get; set; }

        public string CardNumber { get; set; }

        public int ExpirationMonth { get; set; }

        public int ExpirationYear { get; set; }

        public string SecurityCode { get; set; }

        public string MaskedCardNumber { get; set; }

        public string BrowserInfo { get; set; }

        /// <summary>
        /// Likely marks whether the billing address stands in for the card's own address fields
        /// below.
        /// </summary>
        public bool UseBillingAddress { get; set; }

        public string Address1 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string StateAbbreviation { get; set; }

        public string Country { get; set; }

        public string CountryAbbreviation { get; set; }

        public string PostalCode { get; set; }
    }
}
