/*
 * Declares a tax engine whose calculate and post calls take only a CustomerOrder, unlike
 * ITaxCalculator, which also takes an origin address.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.Tax
{
    public interface ITaxEngine : IDependency
    {
        void CalculateTax(CustomerOrder customerOrder);

        void PostTax(CustomerOrder customerOrder);
    }
}
