/*
 * Describes a related entry in a payment reply through three strings: a ref, an href and a method.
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
