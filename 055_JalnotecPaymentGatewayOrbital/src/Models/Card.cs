/*
 * Holds a card number and an expiry, which starts non-null.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Card
    {
        public string Number { get; set; }

        public Expiry Expiry { get; set; } = new Expiry();
    }
}
