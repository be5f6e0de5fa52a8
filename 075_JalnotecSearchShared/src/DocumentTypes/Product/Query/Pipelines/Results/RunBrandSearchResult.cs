/*
 * Holds the working state of a brand search. It carries the search client, query builder and boost
 * helper, field lists for exact, prefix and fuzzy matching, query and filter lists with their
 * combined forms, a brand aggregation with its container, and the aggregation response and
 * top-hits aggregates. BrandSearchResult, SearchDescriptor, BrandAggregationContainer and both
 * lists start as new objects. IndexType and the other references start null; unlike the facet and
 * product results, no default index type is set here.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Search.Shared.Boosting;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;

    public class RunBrandSearchResult : PipeResultBase
    {
        public BrandSearchResult BrandSearchResult { get; set; } = new BrandSearchResult();

        public Type IndexType { get; set; }

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public ISearchDescriptor<ISearchProductObject> SearchDescriptor { get; set; } = new SearchDescriptor<ISearchProductObject>();

        public IBoostHelper BoostHelper { get; set; }

        /// <summary>
        /// These match-field lists start null; they are not created empty.
        /// </summary>
        public List<string> ExactMatchFields { get; set; }

        public List<string> PrefixMatchFields { get; set; }

        public List<string> FuzzyMatchFields { get; set; }

        public List<SearchQuery> AllQueries { get; set; } = new List<SearchQuery>();

        public SearchQuery CombinedQuery { get; set; }

        /// <summary>
        /// Carries the product filter built by a separate operation into the brand search.
        /// </summary>
        public FormProductFilterResult FormProductFilterResult { get; set; }

        /// <summary>
        /// A delegate that configures a filter aggregation on a descriptor, stored so it can be
        /// applied later rather than run immediately.
        /// </summary>
        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> BrandAggregation { get; set; }

        public ISearchAggregationDescriptor<ISearchProductObject> BrandAggregationContainer { get; set; } = new AggregationContainer<ISearchProductObject>();

        public List<SearchQuery> AllFilters { get; set; } = new List<SearchQuery>();

        public SearchQuery CombinedFilter { get; set; }

        public ISearchResponse<ISearchProductObject> AggregationSearchResponse { get; set; }

        /// <summary>
        /// Starts null until the aggregation response has been processed.
        /// </summary>
        public IEnumerable<SearchTopHitsAggregate<ISearchProductObject>> TopHitsAggregates { get; set; }

        public SearchGeneralSettings SearchGeneralSettings { get; set; }
    }
}
