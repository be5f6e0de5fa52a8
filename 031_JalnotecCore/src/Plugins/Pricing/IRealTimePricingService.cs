/*
 * Declares real-time pricing from one parameter object; the interface is also marked
 * IInterceptable.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Pricing
{
    public interface IRealTimePricingService : IInterceptable, IDependency
    {
        GetRealTimePricingResult GetPricing(GetRealTimePricingParameter parameter);
    }
}
