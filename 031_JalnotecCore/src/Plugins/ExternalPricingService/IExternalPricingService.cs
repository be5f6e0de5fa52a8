/*
 * Declares an external pricing service that prices one parameter or a whole collection at once;
 * the batch form returns a dictionary keyed by each input parameter.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;

namespace Jalnotec.Core.Plugins.ExternalPricingService
{
    public interface IExternalPricingService : IMultiInstanceDependency, IDependency
    {
        PricingServiceResult GetPrice(PricingServiceParameter productPriceParameter);

        IDictionary<PricingServiceParameter, PricingServiceResult> GetPrice(ICollection<PricingServiceParameter> productPriceParameter);
    }
}
