namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
    /// <summary>
    /// The billing address given with the cart's first successful card payment.
    /// </summary>
    public class CreditCardBillingAddressDto
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string PostalCode { get; set; }

        public string StateAbbreviation { get; set; }

        public string CountryAbbreviation { get; set; }
    }
}
