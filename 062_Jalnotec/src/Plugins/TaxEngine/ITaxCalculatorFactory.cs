/*
 * Resolves a tax calculator by name; the factory is marked ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.TaxEngine
{
    public interface ITaxCalculatorFactory : ISingletonLifetime
    {
        ITaxCalculator GetTaxCalculator(string name);
    }
}
