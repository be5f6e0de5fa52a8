/*
 * Pairs a transaction id with an amount, both fixed at construction.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class ModificationRequest
    {
        public ModificationRequest(string transactionId, decimal amount)
        {
            this.TransactionId = transactionId;
            this.Amount = amount;
        }

        /// <summary>
        /// This property has no DataMember attribute, so Amount is the only data member of the
        /// contract.
        /// </summary>
        public string TransactionId { get; }

        [DataMember]
        public decimal Amount { get; }
    }
}
