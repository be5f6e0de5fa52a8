/*
 * Singleton-lifetime factory that looks up a tax calculator by name.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Tax
{
    public interface ITaxCalculatorFactory : ISingletonLifetime, IDependency
    {
        ITaxCalculator GetTaxCalculator(string name);
    }
}
