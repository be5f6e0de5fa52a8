/*
 * Declares the pricing pipeline with two entry points, cart pricing and product pricing, each
 * taking a parameter object and returning a result object. GetCartPricing is the member named in
 * the obsolete message on RecalculatePrice.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing
{
    public interface IPricingPipeline : ISingletonLifetime, IDependency
    {
        GetCartPricingResult GetCartPricing(GetCartPricingParameter getCartPricingParameter);

        GetProductPricingResult GetProductPricing(GetProductPricingParameter getProductPricingParameter);
    }
}
