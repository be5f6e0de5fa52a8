/*
 * Declares a factory that returns an ICurrencyConverter chosen by the name passed in.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.CurrencyConverter
{
    public interface ICurrencyConverterFactory : ISingletonLifetime, IDependency
    {
        ICurrencyConverter GetCurrencyConverter(string currencyConverterName);
    }
}
