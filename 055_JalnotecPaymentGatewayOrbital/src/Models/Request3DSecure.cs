/*
 * Root 3-D Secure request model; nested parts are created up front except Device.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Request3DSecure
    {
        public Authentication Authentication { get; set; } = new Authentication();

        public string CorrelationId { get; set; }

        /// <summary>
        /// Starts null, unlike the other parts, so callers must set it.
        /// </summary>
        public Device Device { get; set; }

        public string ApiOperation { get; set; }

        public Order Order { get; set; } = new Order();

        public SourceOfFunds SourceOfFunds { get; set; } = new SourceOfFunds();
    }
}
