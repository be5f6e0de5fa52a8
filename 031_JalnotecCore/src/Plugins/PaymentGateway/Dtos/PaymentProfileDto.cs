/*
 * Carries one stored card profile's id, card type, masked number and expiration as plain strings.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    public class PaymentProfileDto
    {
        public string PaymentProfileId { get; set; }

        public string CardType { get; set; }

        public string MaskedCardNumber { get; set; }

        public string Expiration { get; set; }
    }
}
