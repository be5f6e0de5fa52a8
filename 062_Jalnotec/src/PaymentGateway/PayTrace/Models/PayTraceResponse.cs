/*
 * Result of a PayTrace call, either deserialized from the response body or built directly by the
 * API client for HTTP failures. Several properties are aliases: TokenExCode, ResponseCode and
 * ErrorStatusCode share one nullable backing field, and TokenExMessage and ErrorMessage read and
 * write StatusMessage. Whichever JSON key or setter runs last therefore decides the value.
 * GetMessages turns the code, message and reference number into the list that the gateway copies
 * into its results.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.PayTrace.Models
{
    public class PayTraceResponse
    {
        /// <summary>
        /// Null until some code property is set, and every getter then reports -1, so an unset code
        /// reads as -1 rather than 0.
        /// </summary>
        private int? responseCode;

        /// <summary>
        /// TokenEx Code is Non-Zero if Failed
        /// </summary>
        [JsonProperty("Code")]
        public int TokenExCode
        {
            get => responseCode ?? -1;
            set => responseCode = value;
        }

        [JsonProperty("Message")]
        public string TokenExMessage { get => StatusMessage; set => StatusMessage = value; }

        /// <summary>
        /// TokenEx Reference ID
        /// </summary>
        [JsonProperty("RefNumber")]
        public string TokenExRefNumber { get; set; }

        [JsonProperty("customers")]
        public ICollection<Customer> Customers { get; set; } = new List<Customer>();

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("response_code")]
        public int ResponseCode
        {
            get => responseCode ?? -1;
            set => responseCode = value;
        }

        [JsonProperty("status_message")]
        public string StatusMessage { get; set; }

        [JsonProperty("transaction_id")]
        public string TransactionId { get; set; }

        [JsonProperty("approval_code")]
        public string ApprovalCode { get; set; }

        [JsonProperty("approval_message")]
        public string ApprovalMessage { get; set; }

        [JsonProperty("avs_response")]
        public string AvsResponse { get; set; }

        [JsonProperty("csc_response")]
        public string CscResponse { get; set; }

        [JsonProperty("external_transaction_id")]
        public string ExternalTransactionId { get; set; }

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        [JsonProperty("masked_card_number")]
        public string MaskedCardNumber { get; set; }

        [JsonIgnore]
        public string ErrorMessage { get => StatusMessage; set => StatusMessage = value; }

        /// <summary>
        /// Setting null clears the shared field, but the getter still returns -1 and never null.
        /// </summary>
        [JsonIgnore]
        public int? ErrorStatusCode { get => responseCode ?? -1; set => responseCode = value; }

        /// <summary>
        /// The list always starts with "(code) message", for example "(-1) " when nothing was set;
        /// the reference number line is added only when it is not blank.
        /// </summary>
        public ICollection<string> GetMessages()
        {
            var messages = new List<string>
            {
                $"({ResponseCode}) {StatusMessage}"
            };

            if (!string.IsNullOrWhiteSpace(TokenExRefNumber))
            {
                messages.Add("Token Ex Ref: " + TokenExRefNumber);
            }

            return messages;
        }
    }
}
