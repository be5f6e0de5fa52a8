using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// Result of reading one stored card profile. PaymentProfile is null until it is set.
    /// </summary>
    public class GetStoredPaymentProfileResult
    {
        public GetStoredPaymentProfileResult()
        {
            // Starts empty so messages can be appended without a null check.
            this.ResponseMessages = new List<string>();
        }

        public PaymentProfileDto PaymentProfile { get; set; }

        public bool Success { get; set; }

        /// <summary>The service-style outcome that some gateways report beside Success.</summary>
        public ResultCode ResultCode { get; set; }

        public ICollection<ResultMessage> Messages { get; set; } = new List<ResultMessage>();

        /// <summary>Why a failed call failed, where the gateway tells (e.g. NotFound).</summary>
        public SubCode SubCode { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
    }
}
