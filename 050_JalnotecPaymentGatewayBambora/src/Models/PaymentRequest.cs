/*
 * Body of a sale or authorization, holding the amount, the card, the addresses and optional extras
 * such as a stored profile, custom references and Level2 tax data.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class PaymentRequest 
    {
        [DataMember(Name = "order_number")]
        public string OrderNumber { get; set; }

        [DataMember] 
        public decimal Amount { get; set; }

        /// <summary>
        /// Get-only and set to "card" by the only constructor, so every request sends the card
        /// payment method.
        /// </summary>
        [DataMember(Name = "payment_method")]
        public string PaymentMethod { get; }

        [DataMember] 
        public string Language { get; set; }

        [DataMember(Name = "customer_ip")]
        public string CustomerIP { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public Address Billing { get; set; }

        [DataMember]
        public Address Shipping { get; set; }

        [DataMember] 
        public Custom Custom { get; set; }

        /// <summary>
        /// Get-only, so the card passed to the constructor is the one serialized.
        /// AuthorizationRequest changes its Complete flag after the base constructor runs.
        /// </summary>
        [DataMember] 
        public Card Card { get; }

        [DataMember(Name = "payment_profile")]
        public ProfilePurchase PaymentProfile { get; set; }

        [DataMember] 
        public Level2 Level2 { get; set; }

        public PaymentRequest(decimal amount, Card card)
        {
            // Amount is stored exactly as given; nothing here checks its sign or scale.
            this.Amount = amount;
            this.PaymentMethod = "card";
            this.Card = card;
        }
	}
}
