/*
 * Accumulates the product filter as it is formed. It holds the settings used to build it, one
 * query slot per filter kind (website, language, category, attribute values, price range, product
 * identity and others), a list of all filters and a single combined filter. Other result types
 * carry it through their FormProductFilterResult property.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Search;


    public class FormProductFilterResult : PipeResultBase
    {
        public SearchGeneralSettings SearchGeneralSettings { get; set; }

        public ProductRestrictionsSettings ProductRestrictionsSettings { get; set; }

        public SearchQuery WebsiteFilter { get; set; }

        public SearchQuery LanguageFilter { get; set; }

        public SearchQuery CategoryFilter { get; set; }

        public SearchQuery BrandFilter { get; set; }

        public SearchQuery ProductLineFilter { get; set; }

        public SearchQuery RestrictionGroupFilter { get; set; }

        public SearchQuery ChildProductsRestrictionGroupFilter { get; set; }

        public SearchQuery AttributeValueFilter { get; set; }

        public SearchQuery ChildProductsAttributeValueFilter { get; set; }

        public SearchQuery AllowedProductsFilter { get; set; }

        public SearchQuery PriceRangeFilter { get; set; }

        public SearchQuery ProductIdFilter { get; set; }

        public SearchQuery ProductNameFilter { get; set; }

        /// <summary>
        /// Extended name matching uses a list of queries rather than one, and the list starts
        /// empty.
        /// </summary>
        public List<SearchQuery> ProductExtendedNameFilter { get; set; } = new List<SearchQuery>();

        public SearchQuery ProductErpNumberFilter { get; set; }

        public SearchQuery CombinedFilter { get; set; }

        /// <summary>
        /// Starts empty, so readers see no filters rather than null when nothing has been added.
        /// </summary>
        public List<SearchQuery> AllFilters { get; set; } = new List<SearchQuery>();
    }
}
