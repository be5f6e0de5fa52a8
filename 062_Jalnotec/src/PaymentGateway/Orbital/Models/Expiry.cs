/*
 * Holds a card expiry as separate month and year strings.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Expiry
    {
        public string Month { get; set; }
        public string Year { get; set; }
    }
}
