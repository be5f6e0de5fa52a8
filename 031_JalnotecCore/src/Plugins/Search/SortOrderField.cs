/*
 * Names a field to sort search results by, with flags for numeric sorting and reversed order, both
 * false unless passed.
 */
namespace Jalnotec.Core.Plugins.Search
{
    public class SortOrderField
    {
        public const string Score = "SCORE";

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
}
