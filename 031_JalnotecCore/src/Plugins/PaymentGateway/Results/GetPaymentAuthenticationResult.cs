using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// State of an authentication: Result is the gateway's word for it (such as PENDING or
    /// SUCCESS); Url starts as the gateway's endpoint.
    /// </summary>
    public class GetPaymentAuthenticationResult : ResultBase
    {
        public GetPaymentAuthenticationResult(string transactionId, string webOrderNumber, string url)
        {
            this.TransactionId = transactionId;
            this.WebOrderNumber = webOrderNumber;
            this.Url = url;
        }

        public string TransactionId { get; set; }

        public string WebOrderNumber { get; set; }

        public string Url { get; set; }

        public string Result { get; set; }

        public ThreeDsDto ThreeDs { get; set; }
    }
}
