/*
 * Holds the customer and profile identifiers needed to look up one stored payment profile.
 */
namespace Jalnotec.Plugins.PaymentGateway.Parameters
{
    public class GetStoredPaymentProfileParameter
    {
        public string CustomerNumber { get; set; }

        public string CustomerProfileId { get; set; }

        public string PaymentProfileId { get; set; }
    }
}
