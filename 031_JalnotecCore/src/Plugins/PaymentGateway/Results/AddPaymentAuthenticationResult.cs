using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// Outcome of starting a payment authentication; Url is the order's transaction at the gateway's endpoint and
    /// Overridden marks a failed check that the settings let proceed.
    /// </summary>
    public class AddPaymentAuthenticationResult : ResultBase
    {
        public AddPaymentAuthenticationResult(string transactionId, string webOrderNumber, string url)
        {
            this.TransactionId = transactionId;
            this.WebOrderNumber = webOrderNumber;
            // The order's transaction under the gateway's order endpoint (Orbital's 3-D Secure calls).
            this.Url = string.IsNullOrEmpty(url) ? url : url + webOrderNumber + "/transaction/" + transactionId;
        }

        public string TransactionId { get; set; }

        public string WebOrderNumber { get; set; }

        public string Url { get; set; }

        public string CorrelationId { get; set; }

        public bool Overridden { get; set; }

        public ThreeDsDto ThreeDs { get; set; }

        public string SessionData { get; set; }

        public string Action { get; set; }

        public string Region { get; set; }
    }
}
