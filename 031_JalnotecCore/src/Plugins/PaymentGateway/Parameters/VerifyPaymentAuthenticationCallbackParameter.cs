using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.PaymentGateway.Parameters
{
    /// <summary>
    /// A gateway's callback about an authentication: the order, the gateway's reference, what
    /// the gateway recommends (for a signed webhook, the signed payload) and its result.
    /// </summary>
    public class VerifyPaymentAuthenticationCallbackParameter
    {
        public VerifyPaymentAuthenticationCallbackParameter(string webOrderNumber, string transactionId, string gatewayRecommendation, string result)
        {
            this.WebOrderNumber = webOrderNumber;
            this.TransactionId = transactionId;
            this.GatewayRecommendation = gatewayRecommendation;
            this.Result = result;
        }

        public string WebOrderNumber { get; }

        public string TransactionId { get; }

        public string GatewayRecommendation { get; }

        public string Result { get; }

        public string HmacSignature { get; set; }

        public IDictionary<string, string> OverridePaymentGatewaySettings { get; set; }
    }
}
