/*
 * Describes one sort option: display name, sort type and a search-only flag.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class SortOrderDto
    {
        public string DisplayName { get; set; }

        public string SortType { get; set; }

        public bool SearchOnly { get; set; }
    }
}
