/*
 * Result of a profile deletion, with the same shape as the create response. The gateway reads
 * Code, where 1 means success, along with Message and Details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class DeleteProfileResponse
    {
        [DataMember(Name = "code")]
	    public int Code { get; set; }

        [DataMember(Name = "category")] 
        public int Category { get; set; }

        [DataMember(Name = "message")] 
        public string Message { get; set; }

        [DataMember(Name = "customer_code")] 
        public string CustomerCode { get; set; }

        [DataMember(Name = "reference")] 
        public string Reference { get; set; }

        [DataMember(Name = "validation")] 
        public CardValidation Validation { get; set; }

        /// <summary>
        /// Empty by default when constructed normally, which the gateway's loop over Details
        /// depends on.
        /// </summary>
        [DataMember(Name = "details")] 
        public ICollection<Detail> Details { get; set; } = new List<Detail>();
    }
}
