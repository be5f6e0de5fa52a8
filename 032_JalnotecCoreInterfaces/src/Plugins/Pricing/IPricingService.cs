/*
 * Declares a transient-lifetime contract that maps a PricingServiceParameter to a
 * PricingServiceResult.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPricingService : ITransientLifetime, IDependency
    {
        PricingServiceResult CalculatePrice(PricingServiceParameter pricingServiceParameter);
    }
}
