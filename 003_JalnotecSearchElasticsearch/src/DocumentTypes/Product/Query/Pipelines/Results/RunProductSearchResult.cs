/*
 * Carries the state of a product search through the run-product-search pipeline. It covers
 * settings and pricing flags, paging and sorting, match fields, queries, filters, aggregations,
 * suggestions and the Elasticsearch responses. GetSettings sets the settings and price flags, and
 * FormProductFilter sets FormProductFilterResult. FormCategoryAggregation reads that filter result
 * and adds the category aggregation to AllAggregations. Descriptors, collections and the search
 * result start as empty objects so pipes can add to them. Settings, services, queries and
 * responses start null, apart from StorefrontApiSettings, which is resolved from the dependency
 * locator when the result is created.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Search.Elasticsearch.SystemSettings;
using Nest;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunProductSearchResult : PipeResultBase
    {
        /// <summary>
        /// Set by GetSettings. UsingListPrice is true only for the "List Price" service, and
        /// PriceFacetingEnabled also needs the product list price filter to be shown.
        /// </summary>
        public bool UsingListPrice { get; set; }
        public bool PriceFacetingEnabled { get; set; }

        /// <summary>
        /// Resolved from the dependency locator each time a result is created. GetSettings then
        /// replaces it with its own injected instance.
        /// </summary>
        public StorefrontApiSettings StorefrontApiSettings { get; set; } =
            DependencyLocator.Current.GetInstance<StorefrontApiSettings>();
        public CatalogGeneralSettings CatalogGeneralSettings { get; set; }
        public SearchGeneralSettings SearchGeneralSettings { get; set; }
        public FuzzySearchSettings FuzzySearchSettings { get; set; }
        public SearchSuggestionsSettings SearchSuggestionsSettings { get; set; }
        public SponsoredSearchSettings SponsoredSearchSettings { get; set; }
        public SearchIndexSettings SearchIndexSettings { get; set; }
        public BoostingSettings BoostingSettings { get; set; }

        /// <summary>
        /// Starts with an empty product list, so pipes can append to it or return it without a null
        /// check.
        /// </summary>
        public ProductSearchResult ProductSearchResult { get; set; } = new ProductSearchResult
            { Products = new List<Core.Plugins.Search.Dtos.ProductSearchResultDto>() };

        public SearchDescriptor<ElasticsearchProduct> SearchDescriptor { get; set; } =
            new SearchDescriptor<ElasticsearchProduct>();

        /// <summary>
        /// Set by GetSettings. It is false under real-time pricing unless the parameter allows
        /// real-time price sorting. It is also false when a user who is not signed in meets a
        /// storefront that hides prices from such users.
        /// </summary>
        public bool CanSortByPrice { get; set; }
        public bool IsSortingByPrice { get; set; }
        public int StartRow { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public int DefaultPageSize { get; set; }
        public string SortBy { get; set; }
        public SortOrderField[] SortOrderFields { get; set; }
        public IBoostHelper BoostHelper { get; set; }
        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }
        public IPhraseSuggestConfiguration PhraseSuggestConfiguration { get; set; }

        public IElasticsearchIndex ElasticsearchIndex { get; set; }
        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }
        public List<string> ExactMatchFields { get; set; }
        public List<string> PrefixMatchFields { get; set; }
        public List<string> PhraseMatchFields { get; set; }
        public List<string> FuzzyMatchFields { get; set; }

        /// <summary>
        /// AllQueries starts empty, while the match queries below and CombinedQuery start null
        /// until a pipe sets them.
        /// </summary>
        public List<QueryContainer> AllQueries { get; set; } = new List<QueryContainer>();
        public QueryContainer ExactMatchQuery { get; set; }
        public QueryContainer PrefixMatchQuery { get; set; }
        public QueryContainer PhraseMatchQuery { get; set; }
        public QueryContainer FuzzyMatchQuery { get; set; }
        public QueryContainer CustomerNameQuery { get; set; }
        public QueryContainer SearchWithinQuery { get; set; }
        public QueryContainer CombinedQuery { get; set; }

        public FormProductFilterResult FormProductFilterResult { get; set; }
        public QueryContainer ExcludeSponsoredProductsFilter { get; set; }
        public QueryContainer PreviouslyPurchasedProductQuery { get; set; }
        public QueryContainer ProductUrlSegmentQuery { get; set; }
        public QueryContainer StockedItemsOnlyQuery { get; set; }

        /// <summary>
        /// FormCategoryAggregation sets this to a filter aggregation holding a terms aggregation on
        /// categories. It stays null when faceting is off, or when there is no search text, no
        /// brand and no subcategory inclusion.
        /// </summary>
        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation> CategoryAggregation
        {
            get;
            set;
        }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation> BrandAggregation
        {
            get;
            set;
        }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation> ProductLineAggregation
        {
            get;
            set;
        }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>
            AttributeValueAggregation { get; set; }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>
            AttributeValueAggregationChildProducts { get; set; }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>
            AllAttributeValueAggregation { get; set; }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>
            AllAttributeValueAggregationChildProducts { get; set; }

        public Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation> PriceRangeAggregation
        {
            get;
            set;
        }

        public Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> DidYouMeanSuggestion { get; set; }
        public Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> AutoCorrectSuggestion { get; set; }

        public AggregationContainerDescriptor<ElasticsearchProduct> CombinedAggregation { get; set; } =
            new AggregationContainerDescriptor<ElasticsearchProduct>();

        /// <summary>
        /// Maps an aggregation key, such as "categories", to its aggregation builder. Pipes add
        /// entries with Dictionary.Add, so each key can be added only once.
        /// </summary>
        public Dictionary<string, Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>>
            AllAggregations { get; set; } =
                new Dictionary<string, Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>>();

        /// <summary>
        /// Phrase suggesters are kept by name apart from the aggregations, since they are built
        /// from a different descriptor type.
        /// </summary>
        public Dictionary<string, Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester>>
            AllSuggestions
        {
            get;
            set;
        } =
            new Dictionary<string, Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester>>();

        public SuggestContainerDescriptor<ElasticsearchProduct> CombinedSuggestion { get; set; } =
            new SuggestContainerDescriptor<ElasticsearchProduct>();

        public List<IScoreFunction> ScoreFunctions { get; set; }

        /// <summary>
        /// Three separate response slots exist for the aggregation, sponsored and main searches.
        /// Each is null until a pipe stores a response.
        /// </summary>
        public ISearchResponse<ElasticsearchProduct> AggregationSearchResponse { get; set; }
        public ISearchResponse<ElasticsearchProduct> SponsoredSearchResponse { get; set; }
        public ISearchResponse<ElasticsearchProduct> SearchResponse { get; set; }
    }
}
