/*
 * Stored payment profile: a profile id, card type, masked card number, expiration and billing
 * address as strings, a default flag and the token scheme.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    public class PaymentProfileDto
    {
        public string PaymentProfileId { get; set; }

        public string CardType { get; set; }

        public string MaskedCardNumber { get; set; }

        public string Expiration { get; set; }

        public string Description { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public bool IsDefault { get; set; }

        public string TokenScheme { get; set; }
    }
}
