/*
 * Wraps a Card that is created on construction, so callers can fill it directly.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Provided
    {
        public Card Card { get; set; } = new Card();
    }
}
