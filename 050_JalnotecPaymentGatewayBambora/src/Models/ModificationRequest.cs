/*
 * Follow-up request on an earlier transaction. Only Amount is a data member, so TransactionId is
 * kept for the client but is not serialized into the body.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class ModificationRequest
    {
        public string TransactionId { get; }

		[DataMember]
	    public decimal Amount { get; }

        public ModificationRequest(string transactionId, decimal amount)
        {
            this.TransactionId = transactionId;
            this.Amount = amount;
        }
    }
}
