/*
 * Sort directions used by ISort; Ascending is zero and therefore the default value.
 */
namespace Jalnotec.Search.Shared.Model
{
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
