/*
 * Declares a singleton-lifetime shipping pipeline with three cost calls, each with its own
 * parameter and result types.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;

namespace Jalnotec.Core.Plugins.Pipelines.Shipping
{
    public interface IShippingPipeline : ISingletonLifetime
    {
        CalculateCarrierShippingCostsResult CalculateCarrierShippingCosts(CalculateCarrierShippingCostsParameter parameter);

        CalculateShippingCostsResult CalculateShippingCosts(CalculateShippingCostsParameter parameter);

        /// <summary>
        /// IShippingEngine's obsolete ProcessShipping names this call as its replacement.
        /// </summary>
        GetShippingCostsResult GetShippingCosts(GetShippingCostsParameter parameter);
    }
}
