/*
 * Result of a profile lookup, holding status fields, the default card summary, billing address,
 * custom references and messages. The gateway treats Code 1 as success and reads CustomerCode,
 * Card and Billing only in that case, so a failed lookup need not fill them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
	public class GetProfileResponse
	{
        [DataMember(Name = "code")]
	    public int Code { get; set; }

        [DataMember(Name = "category")] 
        public int Category { get; set; }

        [DataMember(Name = "message")] 
        public string Message { get; set; }

        [DataMember(Name = "customer_code")] 
        public string CustomerCode { get; set; }

        /// <summary>
        /// Status, LastTransaction and ModifiedDate stay as the raw strings received, since nothing
        /// here parses them.
        /// </summary>
        [DataMember(Name = "status")] 
        public string Status { get; set; }

        [DataMember(Name = "last_transaction")] 
        public string LastTransaction { get; set; }

        [DataMember(Name = "modified_date")] 
        public string ModifiedDate { get; set; }

        [DataMember(Name = "language")] 
        public string Language { get; set; }

        [DataMember(Name = "velocity_group")] 
        public string VelocityGroup { get; set; }

        [DataMember(Name = "profile_group")] 
        public string ProfileGroup { get; set; }

        [DataMember(Name = "account_ref")] 
        public string AccountRef { get; set; }

        [DataMember(Name = "card")] 
        public GetProfileDefaultCard Card { get; set; }

        [DataMember(Name = "billing")] 
        public Address Billing { get; set; }

        [DataMember(Name = "custom")] 
        public Custom Custom { get; set; }

        [DataMember(Name = "reference")] 
        public string Reference { get; set; }

        [DataMember(Name = "validation")] 
        public CardValidation Validation { get; set; }

        /// <summary>
        /// Empty by default when constructed normally, because the gateway loops over it before it
        /// checks for success.
        /// </summary>
        [DataMember(Name = "details")] 
        public ICollection<Detail> Details { get; set; } = new List<Detail>();
	}
}
