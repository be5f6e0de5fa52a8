namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// The gateway's verdict on an authentication callback, such as "valid" or "PROCEED".
    /// </summary>
    public class VerifyPaymentAuthenticationCallbackResult
    {
        public VerifyPaymentAuthenticationCallbackResult(string gatewayRecommendation)
        {
            this.GatewayRecommendation = gatewayRecommendation;
        }

        public string GatewayRecommendation { get; set; }
    }
}
