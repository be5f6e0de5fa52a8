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

        /// <summary>Gateway settings that take the place of the website's for this call.</summary>
        public System.Collections.Generic.Dictionary<string, string> OverridePaymentGatewaySettings { get; set; }
    }
}
