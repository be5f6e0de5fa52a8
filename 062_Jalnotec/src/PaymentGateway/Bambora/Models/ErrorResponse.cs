/*
 * Error reply derived from Response, carrying code, category, message, card validation and
 * details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class ErrorResponse : Response
    {
        /// <summary>
        /// DataMember has no Name here, so each wire name is the property name, such as Code, not a
        /// snake_case key.
        /// </summary>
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
