/*
 * Holds an order amount and currency, both kept as strings.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Order
    {
        public string Amount { get; set; }
        public string Currency { get; set; }
    }
}
