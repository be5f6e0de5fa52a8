/*
 * Lists six lowercase filter-token constants and a set holding all of them, so one lookup tells
 * whether a string is a known token.
 */
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public static class ProductFilterTokens
    {
        public const string FrequentlyPurchased = "frequentlypurchased";

        public const string RecentlyPurchased = "recentlypurchased";

        public const string AlsoPurchased = "alsopurchased";

        public const string RecentlyViewed = "recentlyviewed";

        public const string TopSellers = "topsellers";

        public const string SiteCrossSells = "sitecrosssells";

        /// <summary>
        /// HashSet compares strings case-sensitively by default, so "TopSellers" is not found and
        /// "topsellers" is.
        /// </summary>
        public static IReadOnlyCollection<string> FilterTokens = new HashSet<string>
        {
            FrequentlyPurchased,
            RecentlyPurchased,
            AlsoPurchased,
            RecentlyViewed,
            TopSellers,
            SiteCrossSells
        };
    }
}
