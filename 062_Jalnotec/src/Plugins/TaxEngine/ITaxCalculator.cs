/*
 * Calculates tax on an order from an origin address, and posts it in a separate call; both return
 * void.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.TaxEngine
{
    using Jalnotec.Data.Entities;

    public interface ITaxCalculator : IDependency
    {
        void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder);

        void PostTax(OriginAddress originAddress, CustomerOrder customerOrder);
    }
}
