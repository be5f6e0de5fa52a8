/*
 * Computes shipping for one customer order and returns the outcome as a ProcessShippingResult.
 */
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Shipping
{
    public interface IShippingEngine : IDependency
    {
        ProcessShippingResult ProcessShipping(CustomerOrder customerOrder);
    }
}
