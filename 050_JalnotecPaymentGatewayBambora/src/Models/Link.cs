/*
 * One link returned with a payment response, made of a reference, an href and a method.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class Link
    {
        [DataMember] 
        public string Ref { get; set; }

        [DataMember] 
        public string Href { get; set; }

        [DataMember]
        public string Method { get; set; }
    }
}
