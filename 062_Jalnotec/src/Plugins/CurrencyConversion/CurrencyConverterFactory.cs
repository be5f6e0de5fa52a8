/*
 * Turns a converter name into an ICurrencyConverter by asking the injected service locator for the
 * instance registered under that name. The locator, supplied once through the constructor, is the
 * only state the class keeps.
 */
using System.Diagnostics.CodeAnalysis;
using Jalnotec.Core.Interfaces.Plugins.CurrencyConversion;
using Jalnotec.Core.Plugins.CurrencyConverter;
using Jalnotec.Core.Interfaces.Dependency;
using CommonServiceLocator;

namespace Jalnotec.Plugins.CurrencyConversion
{
    public class CurrencyConverterFactory : ICurrencyConverterFactory, ISingletonLifetime
    {
        [SuppressMessage("ReSharper", "MemberCanBePrivate.Global", Justification = "Code Generation requirement")]
        protected readonly IServiceLocator ServiceLocator;

        public CurrencyConverterFactory(IServiceLocator serviceLocator)
        {
            ServiceLocator = serviceLocator;
        }

        /// <summary>
        /// The name is passed unchanged as the registration key, with no check or caching here.
        /// </summary>
        public ICurrencyConverter GetCurrencyConverter(string currencyConverterName)
        {
            return this.ServiceLocator.GetInstance<ICurrencyConverter>(currencyConverterName);
        }
    }
}
