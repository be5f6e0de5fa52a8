/*
 * Declares an external pricing source with two GetPrice methods. One prices a single parameter,
 * and the batch overload returns results in a dictionary keyed by their parameter.
 */
namespace Jalnotec.Core.Plugins.ExternalPricingService
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;

    public interface IExternalPricingService : IMultiInstanceDependency, IExtension
    {
        PricingServiceResult GetPrice(PricingServiceParameter productPriceParameter);

        IDictionary<PricingServiceParameter, PricingServiceResult> GetPrice(ICollection<PricingServiceParameter> productPriceParameter);
    }
}
