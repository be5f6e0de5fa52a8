/*
 * Single flag serialized as "enabled"; CreateCard sets it to false.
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
