/*
 * Wraps one environment key string, given through the only constructor.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    public class SpreedlyDto
    {
        public SpreedlyDto(string environmentKey)
        {
            this.EnvironmentKey = environmentKey;
        }

        public string EnvironmentKey { get; set; }
    }
}
