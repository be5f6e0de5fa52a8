namespace Jalnotec.Core.Plugins.PaymentGateway.Parameters
{
    /// <summary>
    /// Identifies the stored card profile to read.
    /// </summary>
    public class GetStoredPaymentProfileParameter
    {
        public string CustomerNumber { get; set; }

        public string CustomerProfileId { get; set; }

        public string PaymentProfileId { get; set; }
    }
}
