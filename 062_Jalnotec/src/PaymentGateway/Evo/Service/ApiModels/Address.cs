/*
 * JSON shape of an address in gateway requests and replies. CreateAddress fills it for bill-to and
 * ship-to, and GetStoredPaymentProfile reads it back from a wallet. CreateAddress leaves Customer
 * and Line3 unset, so they drop out when serialized.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Evo.Service.ApiModels
{
    [DataContract]
    public class Address
    {
        [DataMember]
        public string Customer { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Line1 { get; set; }

        [DataMember]
        public string Line2 { get; set; }

        [DataMember]
        public string Line3 { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string Zip { get; set; }
    }
}
