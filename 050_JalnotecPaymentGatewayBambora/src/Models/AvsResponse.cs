/*
 * Carries the Avs block nested in CardPurchaseResponse: an id, a message and a processed flag,
 * each under its default serialized name.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class AvsResponse
    {
        [DataMember] 
        public string Id { get; set; }

        [DataMember] 
        public string Message { get; set; }

        [DataMember] 
        public bool Processed { get; set; }
    }
}
