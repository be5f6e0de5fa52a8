using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// Result of removing a stored card profile.
    /// </summary>
    public class RemoveStoredPaymentProfileResult
    {
        public bool Success { get; set; }

        /// <summary>The service-style outcome that some gateways report beside Success.</summary>
        public ResultCode ResultCode { get; set; }

        public ICollection<ResultMessage> Messages { get; set; } = new List<ResultMessage>();

        public ICollection<string> ResponseMessages { get; set; } = new List<string>();

        /// <summary>The gateway's response code and service id, which the payment service hands on.</summary>
        public string ResponseCode { get; set; }

        public string ServiceId { get; set; }
    }
}
