/*
 * Calculates and posts tax for an order; unlike the calculator, takes no origin address.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.TaxEngine
{
    using Jalnotec.Data.Entities;

    public interface ITaxEngine : IDependency
    {
        void CalculateTax(CustomerOrder customerOrder);

        void PostTax(CustomerOrder customerOrder);
    }
}
