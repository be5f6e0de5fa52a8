using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// Result of storing a card profile. On success, the two ids identify the stored customer and
    /// card.
    /// </summary>
    public class StorePaymentProfileResult
    {
        public StorePaymentProfileResult()
        {
            // Starts empty so messages can be appended without a null check.
            this.ResponseMessages = new List<string>();
        }

        public string CustomerProfileId { get; set; }

        public string PaymentProfileId { get; set; }

        public bool Success { get; set; }

        /// <summary>The service-style outcome that some gateways report beside Success.</summary>
        public ResultCode ResultCode { get; set; }

        public ICollection<ResultMessage> Messages { get; set; } = new List<ResultMessage>();

        /// <summary>The stored card's masked number (or last digits), where the gateway returns it.</summary>
        public string MaskedCardNumber { get; set; }

        /// <summary>Why a failed call failed, where the gateway tells (e.g. NotFound).</summary>
        public SubCode SubCode { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
    }
}
