/*
 * One sort entry, holding a field name and its SortOrder.
 */
namespace Jalnotec.Search.Shared.Model
{
    public class SortField : ISort
    {
        public string Field { get; set; }

        public SortOrder Order { get; set; }
    }
}
