/*
 * Wraps where funds come from; its Provided part starts non-null.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class SourceOfFunds
    {
        public Provided Provided { get; set; } = new Provided();
    }
}
