/*
 * The key, value and search type for one tree filter term, plus a shared constant string,
 * MissingKey.
 */
namespace Jalnotec.WebFramework.Content.Services
{
  public class TreeFilterSearchTerm
  {
    public const string MissingKey = "MISSING:";
    public string Key { get; set; }

    public string Value { get; set; }

    public TreeFilterSearchType Type { get; set; }
  }
}
