/*
 * A singleton that returns the currency converter for a given name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.CurrencyConverter
{
    public interface ICurrencyConverterFactory : ISingletonLifetime
    {
        ICurrencyConverter GetCurrencyConverter(string currencyConverterName);
    }
}
