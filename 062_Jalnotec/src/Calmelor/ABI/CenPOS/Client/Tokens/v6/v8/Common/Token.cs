// The Cenpos token service's stored tokens, which the generated token requests and responses name and no
// file held, written from their callers: PaymentGatewayCenpos stores a CardToken and reads a Token's id,
// billing address and zip code; AchToken is only named.
namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Token", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common")]
    [KnownType(typeof(CardToken))]
    [KnownType(typeof(AchToken))]
    public class Token
    {
        [DataMember]
        public string CustomerBillingAddress { get; set; }

        [DataMember]
        public string CustomerCode { get; set; }

        [DataMember]
        public string CustomerEmailAddress { get; set; }

        [DataMember]
        public string CustomerZipCode { get; set; }

        [DataMember]
        public string TokenId { get; set; }
    }

    [DataContract(Name = "CardToken", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common")]
    public class CardToken : Token
    {
        [DataMember]
        public string CardExpirationDate { get; set; }

        [DataMember]
        public string CardNumber { get; set; }

        [DataMember]
        public string CardType { get; set; }

        [DataMember]
        public string CardVerificationNumber { get; set; }

        [DataMember]
        public string NameOnCard { get; set; }
    }

    [DataContract(Name = "AchToken", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common")]
    public class AchToken : Token
    {
    }
}
