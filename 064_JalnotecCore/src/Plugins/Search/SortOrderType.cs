/*
 * Sort choices as string codes "1" to "10"; being strings, they match only equal strings, so "01"
 * does not match Relevance.
 */
namespace Jalnotec.Core.Plugins.Search;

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

  public const string BrandAToZ = "9";

  public const string BrandZToA = "10";
}
