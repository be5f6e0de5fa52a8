/*
 * Resolves a currency converter by name through the dependency locator, so callers choose an
 * implementation with a string instead of constructing one.
 */
namespace Jalnotec.Plugins.CurrencyConverters
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.CurrencyConverter;

    public class CurrencyConverterFactory : ICurrencyConverterFactory
    {
        protected readonly IDependencyLocator DependencyLocator;
        
        public CurrencyConverterFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        /// <summary>
        /// The name goes to the locator unchanged.
        /// </summary>
        public ICurrencyConverter GetCurrencyConverter(string currencyConverterName)
        {
            return this.DependencyLocator.GetInstance<ICurrencyConverter>(currencyConverterName);
        }
    }
}
