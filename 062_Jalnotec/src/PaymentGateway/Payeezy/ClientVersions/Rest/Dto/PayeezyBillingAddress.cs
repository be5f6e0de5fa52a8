/*
 * Billing address sent to Payeezy as the billing_address object of a request. Each property maps
 * to the snake_case JSON key named in its attribute.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Dto
{
  using Newtonsoft.Json;

  public class PayeezyBillingAddress
  {
    [JsonProperty("city")]
    public string City { get; set; }

    [JsonProperty("country")]
    public string Country { get; set; }

    [JsonProperty("email")]
    public string Email { get; set; }

    [JsonProperty("street")]
    public string Street { get; set; }

    [JsonProperty("state_province")]
    public string StateProvince { get; set; }

    [JsonProperty("zip_postal_code")]
    public string ZipPostalCode { get; set; }
  }
}
