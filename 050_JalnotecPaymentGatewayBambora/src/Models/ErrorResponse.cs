/*
 * Failure payload from the gateway. As a Response subtype, transaction calls can return it in
 * place of a PaymentResponse; Details holds the per-field messages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class ErrorResponse : Response
    {
        [DataMember] 
        public int Code { get; set; }

        [DataMember] 
        public int Category { get; set; }

        [DataMember] 
        public string Message { get; set; }

        [DataMember] 
        public CardValidation Validation { get; set; }

        [DataMember] 
        public IEnumerable<Detail> Details { get; set; } = new List<Detail>();
    }
}
