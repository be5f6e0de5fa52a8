using System.Collections.Generic;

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

        public bool Success { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
	}
}
