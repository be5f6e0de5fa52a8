/*
 * Enumerates the two field-match modes a search can request: All or Prefix.
 */
namespace Jalnotec.Core.Plugins.Search.Enums
{
    public enum FieldMatch
    {
        All,
        Prefix
    }
}
