/*
 * Describes one payment method with separate flags for credit card, electronic check and payment
 * profile, plus card type, billing address and token details. Nothing here keeps those flags
 * mutually exclusive.
 */
namespace Jalnotec.Cart.Services.Dtos
{
    public class PaymentMethodDto
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsCreditCard { get; set; }

        public bool IsECheck { get; set; }

        public bool IsPaymentProfile { get; set; }

        public string CardType { get; set; }

        public string BillingAddress { get; set; }

        public bool IsPaymentProfileExpired { get; set; }

        public string TokenScheme { get; set; }

        public string Fingerprint { get; set; }
    }
}
