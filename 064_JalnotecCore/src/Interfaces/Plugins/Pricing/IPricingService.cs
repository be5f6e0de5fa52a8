/*
 * Computes a price from a parameter object and is registered with a transient lifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    public interface IPricingService : ITransientLifetime, IExtension
    {
        PricingServiceResult CalculatePrice(PricingServiceParameter pricingServiceParameter);
    }
}
