/*
 * Holds the sort order codes as the strings "1" to "8", so they must be compared as strings, not
 * numbers.
 */
namespace Jalnotec.Core.Plugins.Search
{
    public class SortOrderType
    {
        public const string Relevance = "1";
        public const string ShortDescriptionAToZ = "2";
        public const string ShortDescriptionZToA = "3";
        public const string PriceLowToHigh = "4";
        public const string PriceHighToLow = "5";
        public const string NameAToZ = "6";
        public const string NameZToA = "7";
        public const string AutoComplete = "8";
    }
}
