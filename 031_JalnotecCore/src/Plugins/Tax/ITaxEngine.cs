/*
 * Calculates and posts tax from the order alone, with no origin address argument.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Tax
{
    public interface ITaxEngine : IDependency
    {
        void CalculateTax(CustomerOrder customerOrder);

        void PostTax(CustomerOrder customerOrder);
    }
}
