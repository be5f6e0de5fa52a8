/*
 * Calculates tax for an order from an origin address, and posts that tax as a separate step.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Tax
{
    public interface ITaxCalculator : IDependency
    {
        void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder);

        void PostTax(OriginAddress originAddress, CustomerOrder customerOrder);
    }
}
