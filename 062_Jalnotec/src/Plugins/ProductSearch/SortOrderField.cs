namespace Jalnotec.Plugins.ProductSearch
{
    /// <summary>
    /// This class defines if the sort order is numeric else alphabetical.
    /// </summary>
    public class SortOrderField
    {
        /// <summary>
        /// Upper case, unlike every lowercase SearchFields value, so it cannot clash with a field
        /// name.
        /// </summary>
        public const string SCORE = "SCORE";
        /// <summary>
        /// By default the field sorts alphabetically and not reversed; set numeric for
        /// number-valued fields.
        /// </summary>
        public SortOrderField(string searchField, bool numeric = false, bool reverse = false)
        {
            SearchField = searchField;
            Numeric = numeric;
            Reverse = reverse;
        }

        public string SearchField { get; set; }
        public bool Numeric { get; set; }
        public bool Reverse { get; set; }
    }
}
