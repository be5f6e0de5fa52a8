/*
 * Reply to a payment, derived from Response: id, approval value, message id and text, auth code,
 * creation time, order number, type, risk score, amount, method, custom references, card result
 * and links.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class PaymentResponse : Response
    {
        [DataMember]
        public string Id { get; set; }
        /// <summary>
        /// Approved is an int rather than a bool, so it is read as a number.
        /// </summary>
        [DataMember]
        public int Approved { get; set; }

        [DataMember(Name = "message_id")]
        public int MessageId { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember(Name = "auth_code")]
        public string AuthCode { get; set; }

        /// <summary>
        /// Created is kept as a string and is not parsed into a date here.
        /// </summary>
        [DataMember]
        public string Created { get; set; }

        [DataMember(Name = "order_number")]
        public string OrderNumber { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember(Name = "risk_score")]
        public decimal RiskScore { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember(Name = "payment_method")]
        public string PaymentMethod { get; set; }

        [DataMember]
        public Custom Custom { get; set; }

        [DataMember]
        public CardPurchaseResponse Card { get; set; }

        [DataMember]
        public ICollection<Link> Links { get; set; }
    }
}
