/*
 * Declares the obsolete shipping engine, whose one call processes shipping for a CustomerOrder.
 * Its attributes name ShippingPipeline.GetShippingCosts as the replacement.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
#pragma warning disable 612

namespace Jalnotec.Core.Plugins.Shipping
{
    [System.Obsolete("Use ShippingPipeline instead.")]
    public interface IShippingEngine : IDependency
    {
        [System.Obsolete("Use ShippingPipeline.GetShippingCosts(GetShippingCostsParameter) instead.")]
        ProcessShippingResult ProcessShipping(CustomerOrder customerOrder);
    }
}
