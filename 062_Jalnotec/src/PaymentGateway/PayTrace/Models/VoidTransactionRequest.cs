/*
 * JSON body naming the transaction to void, sent as transaction_id on top of the inherited
 * BaseRequestModel members.
 */
namespace Jalnotec.PaymentGateway.PayTrace.Models
{
    using Newtonsoft.Json;

    internal class VoidTransactionRequest : BaseRequestModel
    {
        [JsonProperty("transaction_id")]
        public string TransactionId { get; set; }
    }
}
