using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// State of an authentication: Result is the gateway's word for it (such as PENDING or
    /// SUCCESS); Url is the order's transaction at the gateway's endpoint.
    /// </summary>
    public class GetPaymentAuthenticationResult : ResultBase
    {
        public GetPaymentAuthenticationResult(string transactionId, string webOrderNumber, string url)
        {
            this.TransactionId = transactionId;
            this.WebOrderNumber = webOrderNumber;
            // The order's transaction under the gateway's order endpoint (Orbital's 3-D Secure calls).
            this.Url = string.IsNullOrEmpty(url) ? url : url + webOrderNumber + "/transaction/" + transactionId;
        }

        public string TransactionId { get; set; }

        public string WebOrderNumber { get; set; }

        public string Url { get; set; }

        public string Result { get; set; }

        public ThreeDsDto ThreeDs { get; set; }
    }
}
