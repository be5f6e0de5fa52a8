/*
 * Result of a profile creation call. The gateway treats Code 1 as success and takes CustomerCode
 * as the new profile id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class CreateProfileResponse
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
        /// Starts as an empty list when the object is constructed normally, and the gateway's loop
        /// over Details relies on it being non-null.
        /// </summary>
        [DataMember(Name = "details")] 
        public ICollection<Detail> Details { get; set; } = new List<Detail>();
    }
}
