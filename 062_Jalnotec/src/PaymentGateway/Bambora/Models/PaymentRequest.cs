/*
 * Builds a card payment request: the constructor fixes amount, card and the payment method, while
 * order number, language, customer IP, comments, billing and shipping addresses, custom
 * references, profile purchase and Level2 data are optional settable values.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class PaymentRequest
    {
        public PaymentRequest(decimal amount, Card card)
        {
            this.Amount = amount;
            // PaymentMethod has no setter, so every request built through this constructor carries
            // "card".
            this.PaymentMethod = "card";
            this.Card = card;
        }

        [DataMember(Name = "order_number")]
        public string OrderNumber { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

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

        [DataMember]
        public Card Card { get; }

        /// <summary>
        /// Carries a customer code, card id and Complete flag; left null when not set.
        /// </summary>
        [DataMember(Name = "payment_profile")]
        public ProfilePurchase PaymentProfile { get; set; }

        [DataMember]
        public Level2 Level2 { get; set; }
    }
}
