/*
 * Declares a tax calculator that calculates and posts tax for an order, each call also taking an
 * origin address.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Tax
{
    public interface ITaxCalculator : IDependency, IExtension
    {
        void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder);

        void PostTax(OriginAddress originAddress, CustomerOrder customerOrder);
    }
}
