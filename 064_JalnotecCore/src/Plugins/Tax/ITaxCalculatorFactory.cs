/*
 * Declares a singleton-lifetime factory returning an ITaxCalculator by name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Tax
{
    public interface ITaxCalculatorFactory : ISingletonLifetime
    {
        ITaxCalculator GetTaxCalculator(string name);
    }
}
