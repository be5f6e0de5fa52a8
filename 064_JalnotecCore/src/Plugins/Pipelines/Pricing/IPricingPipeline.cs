/*
 * Declares a singleton-lifetime pricing pipeline with one call for a whole cart and one for
 * products, each taking a parameter and returning a result.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing
{
    public interface IPricingPipeline : ISingletonLifetime
    {
        GetCartPricingResult GetCartPricing(GetCartPricingParameter getCartPricingParameter);

        GetProductPricingResult GetProductPricing(GetProductPricingParameter getProductPricingParameter);
    }
}
