namespace Jalnotec.Core.Plugins.CurrencyConverter
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// The ISO 4217 currency codes, each with a region that uses it, from the framework's specific
    /// cultures (written from the Orbital gateway, which checks a payment's currency code here; it names
    /// it under Core.Currency, a namespace that would hide the Currency entity from the core).
    /// </summary>
    public static class CurrencyRegistry
    {
        private static readonly Lazy<Dictionary<string, RegionInfo>> Regions = new Lazy<Dictionary<string, RegionInfo>>(
            () => CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(o => new RegionInfo(o.Name))
                .GroupBy(o => o.ISOCurrencySymbol, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(o => o.Key, o => o.First(), StringComparer.OrdinalIgnoreCase));

        public static bool TryGet(string currencyCode, out RegionInfo region)
        {
            region = null;
            return currencyCode != null && Regions.Value.TryGetValue(currencyCode, out region);
        }
    }
}
