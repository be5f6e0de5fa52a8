/*
 * Carries state through the brand search pipeline. It holds the boost helper, index and query
 * builder, the field lists for exact, prefix and fuzzy matching, and the queries and filters being
 * built. It also holds the product filter result, the brand aggregation, and the aggregation
 * response with its top-hits aggregates. BrandSearchResult, the descriptors and the query and
 * filter lists are created up front so pipes can add to them. The remaining members stay null
 * until a pipe sets them.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Nest;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunBrandSearchResult : PipeResultBase
    {
        public BrandSearchResult BrandSearchResult { get; set; } = new BrandSearchResult();

        public IBoostHelper BoostHelper { get; set; }
        public IElasticsearchIndex ElasticsearchIndex { get; set; }
        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }

        public List<string> ExactMatchFields { get; set; }
        public List<string> PrefixMatchFields { get; set; }
        public List<string> FuzzyMatchFields { get; set; }

        public List<QueryContainer> AllQueries { get; set; } = new List<QueryContainer>();
        public QueryContainer CombinedQuery { get; set; }

        public FormProductFilterResult FormProductFilterResult { get; set; }

        public SearchDescriptor<ElasticsearchProduct> SearchDescriptor { get; set; } =
            new SearchDescriptor<ElasticsearchProduct>();

        public AggregationContainerDescriptor<ElasticsearchProduct> BrandAggregationContainer { get; set; } =
            new AggregationContainerDescriptor<ElasticsearchProduct>();

        /// <summary>
        /// The brand aggregation is held as a function of a filter aggregation descriptor, so it
        /// builds nothing until it is invoked with a descriptor.
        /// </summary>
        public System.Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>
            BrandAggregation { get; set; }

        public List<QueryContainer> AllFilters { get; set; } = new List<QueryContainer>();
        public QueryContainer CombinedFilter { get; set; }

        public ISearchResponse<ElasticsearchProduct> AggregationSearchResponse { get; set; }
        public IEnumerable<TopHitsAggregate> TopHitsAggregates { get; set; }

        public SearchGeneralSettings SearchGeneralSettings { get; set; }
    }
}
