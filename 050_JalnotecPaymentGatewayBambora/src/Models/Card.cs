/*
 * Card used in payment requests. It adds the security value and a Complete flag, which defaults to
 * true and is cleared by AuthorizationRequest.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class Card : CardBase
    {
        [DataMember] 
        public bool Complete { get; set; } = true;

        public Card(string number, string cvd, string name, int expirationMonth, int expirationYear) 
            : base(number, name, expirationMonth, expirationYear)
        {
            this.Cvd = cvd;
        }
    }
}
