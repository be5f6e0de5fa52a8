/*
 * Carries the Elasticsearch filters formed for one product search, one per aspect: website,
 * language, category, brand, product line, restriction groups, attribute values, allowed products,
 * price range, and product id, name or ERP number. It also carries the search and restriction
 * settings used when forming them. Every single filter starts null until a pipe sets it.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class FormProductFilterResult : PipeResultBase
    {
        public SearchGeneralSettings SearchGeneralSettings { get; set; }
        public ProductRestrictionsSettings ProductRestrictionsSettings { get; set; }

        public QueryContainer WebsiteFilter { get; set; }
        public QueryContainer LanguageFilter { get; set; }
        public QueryContainer CategoryFilter { get; set; }
        public QueryContainer BrandFilter { get; set; }
        public QueryContainer ProductLineFilter { get; set; }

        public QueryContainer RestrictionGroupFilter { get; set; }
        public QueryContainer ChildProductsRestrictionGroupFilter { get; set; }
        public QueryContainer AttributeValueFilter { get; set; }
        public QueryContainer ChildProductsAttributeValueFilter { get; set; }

        public QueryContainer AllowedProductsFilter { get; set; }
        public QueryContainer PriceRangeFilter { get; set; }

        public QueryContainer ProductIdFilter { get; set; }
        public QueryContainer ProductNameFilter { get; set; }
        public QueryContainer ProductErpNumberFilter { get; set; }

        /// <summary>
        /// Extended-name filters are kept as a list rather than a single filter. This list and
        /// AllFilters both start empty rather than null.
        /// </summary>
        public List<QueryContainer> ProductExtendedNameFilter { get; set; } = new List<QueryContainer>();
        /// <summary>
        /// FormCategoryAggregation passes this list whole to MakeBooleanQuery when subcategories
        /// are included. Otherwise it first removes CategoryFilter and null entries.
        /// </summary>
        public List<QueryContainer> AllFilters { get; set; } = new List<QueryContainer>();
        public QueryContainer CombinedFilter { get; set; }
    }
}
