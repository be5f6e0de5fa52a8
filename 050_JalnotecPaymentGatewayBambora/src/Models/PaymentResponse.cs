/*
 * Payload of a successful transaction. Being a Response subtype lets the gateway tell it apart
 * from ErrorResponse with a type check, and its Id becomes both the response number and the token.
 */
using System;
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
        /// Approved is an int, not a bool. The gateway does not read it and treats any
        /// PaymentResponse as success.
        /// </summary>
        [DataMember] 
        public int Approved { get; set; }

        [DataMember(Name = "message_id")] 
        public int MessageId { get; set; }

        [DataMember] 
        public string Message { get; set; }

        [DataMember(Name = "auth_code")] 
        public string AuthCode { get; set; }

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
