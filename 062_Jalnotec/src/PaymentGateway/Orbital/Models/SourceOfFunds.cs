/*
 * Wraps Provided, created on construction, completing the SourceOfFunds.Provided.Card path.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class SourceOfFunds
    {
        public Provided Provided { get; set; } = new Provided();
    }
}
