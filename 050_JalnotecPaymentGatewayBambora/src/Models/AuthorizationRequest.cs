/*
 * A payment request for authorizations that differs from its base only by clearing the card's
 * Complete flag.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class AuthorizationRequest : PaymentRequest
    {
        public AuthorizationRequest(decimal amount, Card card)
            : base(amount, card)
        {
            this.Card.Complete = false;
        }
    }
}
