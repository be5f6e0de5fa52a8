/*
 * Holds a card expiry month and year as strings.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Expiry
    {
        public string Month { get; set; }

        public string Year { get; set; }
    }
}
