/*
 * Holds every piece of state the run-product-search pipeline passes from pipe to pipe.
 * ProductSearchPipeline.RunProductSearch creates one fresh per call and returns it at the end.
 * Pipes write into it in turn: GetSettings copies the settings groups and derives the price flags,
 * and FormPreviouslyPurchasedProductQuery stores the purchase-history query. Collections,
 * descriptors, the aggregation and suggestion containers and ProductSearchResult start as new
 * objects. Other references start null, and numbers and flags start at their defaults.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Search.Shared.Boosting;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;
    using Jalnotec.Search.Shared.Model.Suggesters;
    using Jalnotec.Search.Shared.SystemSettings;

    public class RunProductSearchResult : PipeResultBase
    {
        public bool EnableProductNumberTiebreaker { get; set; }

        public bool EnableNgram { get; set; }

        /// <summary>
        /// Defaults to typeof(ISearchProductObject).
        /// </summary>
        public Type IndexType { get; set; } = typeof(ISearchProductObject);

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public ISearchProductMapper SearchProductMapper { get; set; }

        /// <summary>
        /// Created new for each result, so each search starts from an empty descriptor.
        /// </summary>
        public ISearchDescriptor<ISearchProductObject> SearchDescriptor { get; set; } = new SearchDescriptor<ISearchProductObject>();

        public List<SearchQuery> AllQueries { get; set; } = new List<SearchQuery>();

        /// <summary>
        /// Named aggregation delegates keyed by string. Because it is a Dictionary, adding a key
        /// that already exists throws, while indexer assignment replaces the entry.
        /// </summary>
        public Dictionary<string, Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>>> AllAggregations { get; set; } = new Dictionary<string, Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>>>();

        public AggregationContainer<ISearchProductObject> CombinedAggregation { get; set; } = new AggregationContainer<ISearchProductObject>();

        /// <summary>
        /// Named phrase-suggester delegates, with the same key rules as AllAggregations.
        /// </summary>
        public Dictionary<string, Func<ISearchPhraseSuggesterDescriptor, ISearchPhraseSuggester>> AllSuggestions { get; set; } = new Dictionary<string, Func<ISearchPhraseSuggesterDescriptor, ISearchPhraseSuggester>>();

        public SuggestContainerDescriptor CombinedSuggestion { get; set; } = new SuggestContainerDescriptor();

        /// <summary>
        /// Set by GetSettings when the pricing Service is exactly "List Price".
        /// </summary>
        public bool UsingListPrice { get; set; }

        /// <summary>
        /// Set by GetSettings to UsingListPrice combined with the product list's ShowPriceFilter.
        /// </summary>
        public bool PriceFacetingEnabled { get; set; }

        /// <summary>
        /// This and the following settings properties are references copied by GetSettings from its
        /// injected dependencies, and they stay null until that pipe has run.
        /// </summary>
        public CatalogGeneralSettings CatalogGeneralSettings { get; set; }

        public SearchGeneralSettings SearchGeneralSettings { get; set; }

        public FuzzySearchSettings FuzzySearchSettings { get; set; }

        public SearchSuggestionsSettings SearchSuggestionsSettings { get; set; }

        public SponsoredSearchSettings SponsoredSearchSettings { get; set; }

        public BoostingSettings BoostingSettings { get; set; }

        public StorefrontApiSettings StorefrontApiSettings { get; set; }

        /// <summary>
        /// Set by GetSettings and false until then. IsSortingByPrice is a separate flag that
        /// GetSettings does not set.
        /// </summary>
        public bool CanSortByPrice { get; set; }

        public bool IsSortingByPrice { get; set; }

        /// <summary>
        /// The paging numbers below all start at zero until a pipe assigns them.
        /// </summary>
        public int StartRow { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public int DefaultPageSize { get; set; }

        public string PaginationSetCode { get; set; }

        public int SponsoredSearchResultsCount { get; set; }

        public string SortBy { get; set; }

        /// <summary>
        /// An array that starts null.
        /// </summary>
        public SortOrderField[] SortOrderFields { get; set; }

        public IBoostHelper BoostHelper { get; set; }

        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }

        public IPhraseSuggestConfiguration PhraseSuggestConfiguration { get; set; }

        /// <summary>
        /// These match-field lists start null rather than empty.
        /// </summary>
        public List<string> ExactMatchFields { get; set; }

        public List<string> PrefixMatchFields { get; set; }

        public List<string> PhraseMatchFields { get; set; }

        public List<string> FuzzyMatchFields { get; set; }

        public SearchQuery ExactMatchQuery { get; set; }

        public SearchQuery PrefixMatchQuery { get; set; }

        public SearchQuery PhraseMatchQuery { get; set; }

        public SearchQuery FuzzyMatchQuery { get; set; }

        public SearchQuery CustomerNameQuery { get; set; }

        public SearchQuery SearchWithinQuery { get; set; }

        public SearchQuery CombinedQuery { get; set; }

        public FormProductFilterResult FormProductFilterResult { get; set; }

        public SearchQuery ExcludeSponsoredProductsFilter { get; set; }

        /// <summary>
        /// Stays null unless FormPreviouslyPurchasedProductQuery's conditions all hold. When set,
        /// it is an Or over the bill-to id in the two purchase-history fields.
        /// </summary>
        public SearchQuery PreviouslyPurchasedProductQuery { get; set; }

        public SearchQuery ProductUrlSegmentQuery { get; set; }

        public SearchQuery StockedItemsOnlyQuery { get; set; }

        /// <summary>
        /// Each aggregation property is a delegate applied to a filter aggregation descriptor,
        /// stored so it can be applied later.
        /// </summary>
        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> CategoryAggregation { get; set; }

        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> BrandAggregation { get; set; }

        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> ProductLineAggregation { get; set; }

        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> AttributeValueAggregation { get; set; }

        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> AttributeValueAggregationChildProducts { get; set; }

        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> AllAttributeValueAggregation { get; set; }

        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> AllAttributeValueAggregationChildProducts { get; set; }

        public Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>> PriceRangeAggregation { get; set; }

        /// <summary>
        /// Phrase-suggester delegates for the two kinds of suggestion, applied later in the same
        /// way.
        /// </summary>
        public Func<ISearchPhraseSuggesterDescriptor, ISearchPhraseSuggester> DidYouMeanSuggestion { get; set; }

        public Func<ISearchPhraseSuggesterDescriptor, ISearchPhraseSuggester> AutoCorrectSuggestion { get; set; }

        /// <summary>
        /// Starts null rather than as an empty list.
        /// </summary>
        public List<ISearchScoreFunction> ScoreFunctions { get; set; }

        /// <summary>
        /// Three separate responses are kept, one each for aggregations, sponsored results and the
        /// main search.
        /// </summary>
        public ISearchResponse<ISearchProductObject> AggregationSearchResponse { get; set; }

        public ISearchResponse<ISearchProductObject> SponsoredSearchResponse { get; set; }

        public ISearchResponse<ISearchProductObject> SearchResponse { get; set; }

        /// <summary>
        /// Pre-created with an empty Products list, so a result that no pipe fills still has no
        /// products rather than a null list.
        /// </summary>
        public ProductSearchResult ProductSearchResult { get; set; } = new ProductSearchResult { Products = new List<ProductSearchResultDto>() };
    }
}
