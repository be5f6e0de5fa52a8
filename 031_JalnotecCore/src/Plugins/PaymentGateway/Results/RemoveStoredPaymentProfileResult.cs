using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// Result of removing a stored card profile. There is no constructor, so ResponseMessages
    /// starts null and readers must allow for that.
    /// </summary>
    public class RemoveStoredPaymentProfileResult
    {
        public bool Success { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
    }
}
