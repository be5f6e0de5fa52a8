/*
 * Carries the result of creating a payment profile: a numeric code, category and message, the
 * issued customer code, a reference, card validation data and a list of field-level details.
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
        /// A newly constructed instance holds an empty list here rather than null.
        /// </summary>
        [DataMember(Name = "details")]
        public ICollection<Detail> Details { get; set; } = new List<Detail>();
    }
}
