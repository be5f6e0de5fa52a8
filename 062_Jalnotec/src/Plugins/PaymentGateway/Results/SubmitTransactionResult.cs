namespace Jalnotec.Plugins.PaymentGateway.Results
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds the outcome of a transaction: a response number and token, a success flag, and
    /// messages, which start as an empty list.
    /// </summary>
    public class SubmitTransactionResult
    {
        public SubmitTransactionResult()
        {
            this.ResponseMessages = new List<string>();
        }

        public string ResponseNumber { get; set; }

        public string ResponseToken { get; set; }

        public bool Success { get; set; }

        public ICollection<string> ResponseMessages { get; set; }
    }
}
