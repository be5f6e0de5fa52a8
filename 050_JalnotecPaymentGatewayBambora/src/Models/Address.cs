/*
 * Holds a postal address with contact details, serialized through data contract attributes that
 * map each property to a snake_case key. The gateway fills it for billing and shipping on payments
 * and profiles, and reads it back from profile lookups.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class Address
    {
        [DataMember(Name = "name")] 
        public string Name { get; set; }

        [DataMember(Name = "address_line1")] 
        public string AddressLine1 { get; set; }

        [DataMember(Name = "address_line2")] 
        public string AddressLine2 { get; set; }

        [DataMember(Name = "city")] 
        public string City { get; set; }

        [DataMember(Name = "province")] 
        public string Province { get; set; }

        [DataMember(Name = "country")] 
        public string Country { get; set; }

        [DataMember(Name = "postal_code")] 
        public string PostalCode { get; set; }

        [DataMember(Name = "phone_number")] 
        public string PhoneNumber { get; set; }

        [DataMember(Name = "email_address")] 
        public string EmailAddress { get; set; }
    }
}
