namespace Jalnotec.Plugins.PaymentGateway.Results
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds the outcome of a profile removal. ResponseMessages starts null here unless it is
    /// assigned.
    /// </summary>
    public class RemoveStoredPaymentProfileResult
    {
        public bool Success { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
    }
}
