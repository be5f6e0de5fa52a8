/*
 * Declares a converter that returns a decimal rate between two currencies named by strings.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.CurrencyConverter
{
    public interface ICurrencyConverter : IDependency
    {
        decimal GetRate(string currencyFrom, string currencyTo);
    }
}
