namespace Jalnotec.Core.Plugins.PaymentGateway.Parameters
{
    /// <summary>
    /// Asks the gateway for the state of an authentication it started for the order.
    /// </summary>
    public class GetPaymentAuthenticationParameter
    {
        public string TransactionId { get; set; }

        public string WebOrderNumber { get; set; }
    }
}
