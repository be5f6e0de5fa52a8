/*
 * Card details for creating a profile; the constructor passes number, name, expiry month and
 * expiry year straight to CardBase.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class ProfileFromCard: CardBase
    {
        public ProfileFromCard(string number, string name, int expirationMonth, int expirationYear) : base(number,
            name, expirationMonth, expirationYear)
        {
        }
    }
}
