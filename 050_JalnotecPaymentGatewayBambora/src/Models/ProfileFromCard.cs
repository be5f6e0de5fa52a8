/*
 * Card data for creating a stored profile. It adds nothing to CardBase, so Cvd stays unset and the
 * same expiry checks apply.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class ProfileFromCard : CardBase
    {
        public ProfileFromCard(string number, string name, int expirationMonth, int expirationYear)
            : base(number, name, expirationMonth, expirationYear)
        {
        }
    }
}
