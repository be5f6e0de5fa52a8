/*
 * Card details returned with a successful payment: the card type, numeric result codes for the
 * cvd, address and postal checks, the Eci value, and a nested Avs block.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class CardPurchaseResponse
    {
        [DataMember(Name = "card_type")] 
        public string CardType { get; set; }

        [DataMember(Name = "cvd_result")] 
        public int CvdResult { get; set; }

        [DataMember] 
        public int Eci { get; set; }

        [DataMember(Name = "address_match")] 
        public int AddressMatch { get; set; }

        [DataMember(Name = "postal_result")] 
        public int PostalResult { get; set; }

        [DataMember] 
        public AvsResponse Avs { get; set; }
    }
}
