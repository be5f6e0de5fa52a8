/*
 * Top-level request model. Every nested part except Device is created on construction, so Device
 * starts null and must be assigned before use.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Request3DSecure
    {
        public Authentication Authentication { get; set; } = new Authentication();
        public Device Device { get; set; }
        public string CorrelationId { get; set; }
        public string ApiOperation { get; set; }
        public Order Order { get; set; } = new Order();
        public SourceOfFunds SourceOfFunds { get; set; } = new SourceOfFunds();
    }
}
