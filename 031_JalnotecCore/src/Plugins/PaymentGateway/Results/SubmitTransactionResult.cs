using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
	/// <summary>
	/// Outcome of one card transaction sent to the gateway. ResponseMessages starts as an empty
	/// list, so callers can add to it without a null check.
	/// </summary>
	public class SubmitTransactionResult
	{
        public SubmitTransactionResult()
        {
            this.ResponseMessages = new List<string>();
        }

        /// <summary>
        /// Identifies this transaction in the gateway's response.
        /// </summary>
        public string ResponseNumber { get; set; }

        /// <summary>
        /// Token returned with the response number.
        /// </summary>
        public string ResponseToken { get; set; }

        public string PciToken { get; set; }

        public string GatewayToken { get; set; }

        public string GatewayProfileId { get; set; }

        public string MaskedCardNumber { get; set; }

        /// <summary>
        /// Set when the gateway could not be reached, as against a declined transaction.
        /// </summary>
        public bool IsConnectionError { get; set; }

        public SubCode SubCode { get; set; }

        public bool Success { get; set; }

        public ICollection<string> ResponseMessages { get; set; }

        /// <summary>Set by the gateways that say success or error this way (Paymetric).</summary>
        public ResultCode ResultCode { get; set; }

        /// <summary>Values a gateway hands back beside the answer (Paymetric's AddressLine1).</summary>
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
	}
}
