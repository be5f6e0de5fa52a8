/*
 * Holds a name and a value, both as plain strings.
 */
namespace Jalnotec.Core.Plugins.Search;

public class SearchBoostAnalyzer
{
  public string Name { get; set; }

  public string Value { get; set; }
}
