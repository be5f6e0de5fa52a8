/*
 * Carries state through a product facet search. It holds the index, query builder, facet processor
 * and search settings, and the product filter result and facet search result. It also holds the
 * query, filters and facet field, the aggregation function and container, the search descriptor
 * and response, and the aggregation key with its hits. Only AggregationContainer has an initial
 * value, so every other member is null until a pipe sets it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunProductFacetSearchResult : PipeResultBase
    {
        public IElasticsearchIndex ElasticsearchIndex { get; set; }
        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }

        public SearchGeneralSettings SearchGeneralSettings { get; set; }
        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }
        public FormProductFilterResult FormProductFilterResult { get; set; }
        public ProductFacetSearchResult ProductFacetSearchResult { get; set; }

        public QueryContainer Query { get; set; }
        public List<QueryContainer> AllFilters { get; set; }
        public QueryContainer CombinedFilter { get; set; }
        public string FacetField { get; set; }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation> Aggregation { get; set; }

        public AggregationContainerDescriptor<ElasticsearchProduct> AggregationContainer { get; set; } =
            new AggregationContainerDescriptor<ElasticsearchProduct>();

        public SearchDescriptor<ElasticsearchProduct> AggregationSearchDescriptor { get; set; }
        public ISearchResponse<ElasticsearchProduct> SearchResponse { get; set; }
        public string AggregationKey { get; set; }
        /// <summary>
        /// Each hit pairs a string with a long count. The list stays null until a pipe assigns it.
        /// </summary>
        public List<Tuple<string, long>> AggregationHits { get; set; }
    }
}
