/*
 * Declares a one-call real-time pricing service marked DependencyInterceptable.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Pricing
{
    [DependencyInterceptable]
    public interface IRealTimePricingService : IDependency
    {
        GetRealTimePricingResult GetPricing(GetRealTimePricingParameter parameter);
    }
}
