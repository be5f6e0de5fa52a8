/*
 * Declares a converter that returns the decimal rate between two currencies.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.CurrencyConversion
{
    public interface ICurrencyConverter : IDependency
    {
        decimal GetRate(string currencyFrom, string currencyTo);
    }
}
