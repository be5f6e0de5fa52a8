/*
 * Serves the old IShippingEngine through the shipping pipeline: ProcessShipping wraps the order in
 * a GetShippingCostsParameter, runs GetShippingCosts and returns its costs in the old result type.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Shipping;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Data.Entities;
#pragma warning disable 612

namespace Jalnotec.Core.Plugins.Shipping
{
    /// <summary>
    /// Serves the obsolete IShippingEngine through the shipping pipeline that replaces it.
    /// </summary>
    [Obsolete("Use ShippingPipeline instead.")]
    public class ShippingEngine : IShippingEngine
    {
        protected readonly IShippingPipeline ShippingPipeline;

        public ShippingEngine(IShippingPipeline shippingPipeline)
        {
            this.ShippingPipeline = shippingPipeline;
        }

        public virtual ProcessShippingResult ProcessShipping(CustomerOrder customerOrder)
        {
            // Only CustomerOrder is set, so the parameter's other members keep their defaults.
            var result = this.ShippingPipeline.GetShippingCosts(new GetShippingCostsParameter { CustomerOrder = customerOrder });
            // Only ShippingCosts carries over; anything else on the pipeline result is dropped.
            return new ProcessShippingResult { ShippingCosts = result.ShippingCosts };
        }
    }
}
