/*
 * Holds the working state of a facet search. It carries the search client, query builder and facet
 * processor, the product filter, a query with its filters, the facet field and aggregation
 * delegate, the aggregation descriptor and response, and the extracted aggregation hits. IndexType
 * defaults to typeof(ISearchProductObject), and the aggregation container starts new. Every other
 * reference starts null, including AllFilters, which the other result types create empty.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;

    public class RunProductFacetSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; } = typeof(ISearchProductObject);

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public AggregationContainer<ISearchProductObject> AggregationContainer { get; set; } = new AggregationContainer<ISearchProductObject>();

        public SearchGeneralSettings SearchGeneralSettings { get; set; }

        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }

        public FormProductFilterResult FormProductFilterResult { get; set; }

        public ProductFacetSearchResult ProductFacetSearchResult { get; set; }

        public SearchQuery Query { get; set; }

        /// <summary>
        /// Unlike the AllFilters lists elsewhere, this one is not initialised and stays null until
        /// assigned.
        /// </summary>
        public List<SearchQuery> AllFilters { get; set; }

        public SearchQuery CombinedFilter { get; set; }

        public string FacetField { get; set; }

        /// <summary>
        /// A delegate applied to an aggregation descriptor to build the facet's filter aggregation.
        /// </summary>
        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> Aggregation { get; set; }

        public ISearchDescriptor<ISearchProductObject> AggregationSearchDescriptor { get; set; }

        public ISearchResponse<ISearchProductObject> SearchResponse { get; set; }

        public string AggregationKey { get; set; }

        /// <summary>
        /// Each tuple pairs a string with a long. The list starts null.
        /// </summary>
        public List<Tuple<string, long>> AggregationHits { get; set; }
    }
}
