/*
 * Pairs an ordering key with a sort direction for terms.
 */
namespace Jalnotec.Search.Shared.Model
{
    public class SearchTermsOrder
    {
        public string Key { get; set; }

        public SortOrder Order { get; set; }
    }
}
