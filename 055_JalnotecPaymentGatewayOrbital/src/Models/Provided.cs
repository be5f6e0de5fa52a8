/*
 * Wraps the card, created eagerly so nested setters can't hit null.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Provided
    {
        public Card Card { get; set; } = new Card();
    }
}
