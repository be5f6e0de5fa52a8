namespace Jalnotec.Plugins.PaymentGateway.Results
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds the outcome of saving a profile: the customer and payment profile IDs, a success flag,
    /// and messages, which start as an empty list.
    /// </summary>
    public class StorePaymentProfileResult
    {
        public StorePaymentProfileResult()
        {
            this.ResponseMessages = new List<string>();
        }

        public string CustomerProfileId { get; set; }

        public string PaymentProfileId { get; set; }

        public bool Success { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
    }
}
