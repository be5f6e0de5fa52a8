/*
 * Describes one sort key: the field to sort on, and whether to sort it numerically and in reverse;
 * both flags default to false, and Score holds the field name "_score".
 */
namespace Jalnotec.Core.Plugins.Search;

public class SortOrderField
{
  public const string Score = "_score";

  public SortOrderField(string searchField, bool numeric = false, bool reverse = false)
  {
    this.SearchField = searchField;
    this.Numeric = numeric;
    this.Reverse = reverse;
  }

  public string SearchField { get; set; }

  public bool Numeric { get; set; }

  public bool Reverse { get; set; }
}
