/*
 * Points a payment at a stored profile by customer code and card id. Its own Complete flag
 * defaults to false.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class ProfilePurchase
    {
        [DataMember]
        public bool Complete { get; set; }

        [DataMember(Name = "customer_code")] 
        public string CustomerCode { get; set; }

        [DataMember(Name = "card_id")] 
        public int CardId { get; set; }
    }
}
