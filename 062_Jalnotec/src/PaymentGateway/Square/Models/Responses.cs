/*
 * Maps the JSON answers of the Square calls. Every response class inherits the errors list from
 * SquareResponse and adds one property for the object stored under its key: payment, refund,
 * customer or card. Several classes share both a key and a type, so the three card answers differ
 * only by class, and so do the three payment answers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    // The answers of the API's calls (SquareClient): the errors, or the object the call made or read.
    public abstract class SquareResponse
    {
        /// <summary>
        /// Has no initializer, so it stays null when an answer carries no errors key.
        /// </summary>
        [JsonProperty("errors")]
        public IList<Error> Errors { get; set; }
    }

    public class CreatePaymentResponse : SquareResponse
    {
        [JsonProperty("payment")]
        public Payment Payment { get; set; }
    }

    public class CompletePaymentResponse : SquareResponse
    {
        [JsonProperty("payment")]
        public Payment Payment { get; set; }
    }

    public class CancelPaymentResponse : SquareResponse
    {
        [JsonProperty("payment")]
        public Payment Payment { get; set; }
    }

    public class RefundPaymentResponse : SquareResponse
    {
        [JsonProperty("refund")]
        public PaymentRefund Refund { get; set; }
    }

    public class CreateCustomerResponse : SquareResponse
    {
        [JsonProperty("customer")]
        public Customer Customer { get; set; }
    }

    public class CreateCardResponse : SquareResponse
    {
        [JsonProperty("card")]
        public Card Card { get; set; }
    }

    public class RetrieveCardResponse : SquareResponse
    {
        [JsonProperty("card")]
        public Card Card { get; set; }
    }

    public class DisableCardResponse : SquareResponse
    {
        [JsonProperty("card")]
        public Card Card { get; set; }
    }
}
