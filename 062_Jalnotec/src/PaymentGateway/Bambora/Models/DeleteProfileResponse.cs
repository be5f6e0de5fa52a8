/*
 * Carries the result of deleting a payment profile, using the same fields and wire names as
 * CreateProfileResponse: code, category, message, customer code, reference, card validation and
 * details.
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
        /// A newly constructed instance holds an empty list here rather than null.
        /// </summary>
        [DataMember(Name = "details")]
        public ICollection<Detail> Details { get; set; } = new List<Detail>();
    }
}
