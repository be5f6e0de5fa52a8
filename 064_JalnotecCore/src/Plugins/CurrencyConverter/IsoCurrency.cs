namespace Jalnotec.Core.Plugins.CurrencyConverter
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// An ISO 4217 currency and the number of its minor-unit digits, from the framework's specific cultures
    /// (written from the payment authentication controller, which turns an amount into minor units by it; it
    /// names it under Core.Currency, as the Orbital gateway names CurrencyRegistry).
    /// </summary>
    public class IsoCurrency
    {
        private static readonly Lazy<Dictionary<string, IsoCurrency>> Currencies = new Lazy<Dictionary<string, IsoCurrency>>(
            () => CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .GroupBy(o => new RegionInfo(o.Name).ISOCurrencySymbol, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(o => o.Key, o => new IsoCurrency { DecimalDigits = o.First().NumberFormat.CurrencyDecimalDigits }, StringComparer.OrdinalIgnoreCase));

        public int DecimalDigits { get; private set; }

        public static IsoCurrency FromCode(string code)
        {
            if (code == null || !Currencies.Value.TryGetValue(code, out var currency))
            {
                throw new ArgumentException($"'{code}' is no ISO 4217 currency code.", nameof(code));
            }

            return currency;
        }
    }
}
