/*
 * One sort entry: a field name and an ascending or descending order.
 */
namespace Jalnotec.Search.Shared.Model
{
    public interface ISort
    {
        string Field { get; }

        SortOrder Order { get; }
    }
}
