/*
 * Name parts of the cardholder sent with a card. CreateCardHolder fills only FirstName and
 * LastName, so the other members stay null and are left out of the JSON.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Evo.Service.ApiModels
{
    [DataContract]
    public class CardHolder
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string MiddleName { get; set; }

        [DataMember]
        public string DriverLicense { get; set; }

        [DataMember]
        public string SSN { get; set; }
    }
}
