/*
 * Holds a single flag, sent under the name enabled.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class ThreeDSecure
    {
        [DataMember(Name = "enabled")]
        public bool Enabled { get; set; }
    }
}
