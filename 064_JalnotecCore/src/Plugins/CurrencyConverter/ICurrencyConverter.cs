using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.CurrencyConverter
{
    /// <summary>
    /// Provides a source for currency conversion rates.
    /// </summary>
    public interface ICurrencyConverter : IDependency, IExtension
    {
        /// <summary>
        /// Provide the numerical conversion rate between two currencies.
        /// </summary>
        /// <param name="currencyFrom">ISO 4217-3 currency code.</param>
        /// <param name="currencyTo">ISO 4217-3 currency code.</param>
        /// <returns>The conversion rate as a decimal.</returns>
        decimal GetRate(string currencyFrom, string currencyTo);
    }
}
