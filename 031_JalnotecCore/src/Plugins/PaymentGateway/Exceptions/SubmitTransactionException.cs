namespace Jalnotec.Core.Plugins.PaymentGateway.Exceptions
{
    using System;
    using System.Net.Http;

    /// <summary>
    /// Thrown by a gateway client when the gateway answers a transaction request with an error
    /// status; Response is that answer, whose headers TokenExUtilities reads.
    /// </summary>
    public class SubmitTransactionException : Exception
    {
        public SubmitTransactionException(string message, HttpResponseMessage response)
            : base(message)
        {
            this.Response = response;
        }

        public HttpResponseMessage Response { get; }
    }
}
