/*
 * Pairs a field name with a message about that field.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class Detail
    {
        [DataMember(Name = "field")]
        public string Field { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Joins field and message with a colon, so Field "card" and Message "invalid" give "card:
        /// invalid".
        /// </summary>
        public override string ToString()
        {
            return $"{this.Field}: {this.Message}";
        }
    }
}
