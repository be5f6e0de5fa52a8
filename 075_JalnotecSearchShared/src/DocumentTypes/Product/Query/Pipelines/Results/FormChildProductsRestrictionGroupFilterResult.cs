/*
 * Carries a restriction group filter for child products as it is built. It holds separate
 * visibility sub-queries, a list that starts empty for collecting sub-filters, and a final
 * combined filter, which starts null.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;

    public class FormChildProductsRestrictionGroupFilterResult : PipeResultBase
    {
        public SearchQuery DefaultVisibilityFilter { get; set; }

        public SearchQuery ShowOnlySubFilter { get; set; }

        public SearchQuery ShowSubFilter { get; set; }

        public SearchQuery HideSubFilter { get; set; }

        public SearchQuery RestrictionGroupFilter { get; set; }

        public List<SearchQuery> SubFilters { get; set; } = new List<SearchQuery>();
    }
}
