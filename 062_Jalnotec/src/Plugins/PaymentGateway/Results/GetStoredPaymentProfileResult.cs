namespace Jalnotec.Plugins.PaymentGateway.Results
{
    using System.Collections.Generic;

    using Jalnotec.Plugins.PaymentGateway.Dtos;

    /// <summary>
    /// Holds the outcome of a profile lookup. PaymentProfile stays null unless it is set, and
    /// messages start as an empty list.
    /// </summary>
    public class GetStoredPaymentProfileResult
    {
        public GetStoredPaymentProfileResult()
        {
            this.ResponseMessages = new List<string>();
        }

        public PaymentProfileDto PaymentProfile { get; set; }

        public bool Success { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
    }
}
