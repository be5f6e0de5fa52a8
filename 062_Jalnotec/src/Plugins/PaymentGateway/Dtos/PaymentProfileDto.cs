/*
 * Holds a stored payment profile's identifier and display-only card details: type, masked number
 * and expiration.
 */
namespace Jalnotec.Plugins.PaymentGateway.Dtos
{
    public class PaymentProfileDto
    {
        public string PaymentProfileId { get; set; }

        public string CardType { get; set; }

        public string MaskedCardNumber { get; set; }

        public string Expiration { get; set; }
    }
}
