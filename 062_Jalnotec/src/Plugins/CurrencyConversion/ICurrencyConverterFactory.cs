/*
 * Resolves a currency converter by its name; the factory itself is marked ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.CurrencyConversion
{
    public interface ICurrencyConverterFactory : ISingletonLifetime
    {
        ICurrencyConverter GetCurrencyConverter(string currencyConverterName);
    }
}
