/*
 * Implements product search over an Elasticsearch index. Full, autocomplete, brand and facet
 * searches go to the product search pipeline, while visibility checks and category lists are
 * queried directly through the index client. Each direct query first asks the pipeline for a
 * product filter built from the current site context and an optional website id. It then ANDs that
 * filter with its own query or feeds it into a filter aggregation. Category lists are cached for
 * fifteen minutes under keys built from a prefix, the website id and, for most of them, the
 * current ship-to id; a miss runs RunFacetedQuery and stores its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Services;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query
{
    /// <summary>
    /// The attribute ties this provider to the SearchGeneral setting SearchProviderName with the
    /// value Elasticsearch.
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Elasticsearch")]
    public sealed class ProductSearchProviderElasticsearch : IProductSearchProvider
    {
        private readonly IElasticsearchIndex index;

        private readonly ICacheManager cacheManager;
        private readonly ICatalogCacheKeyProvider catalogCacheKeyProvider;
        private readonly IProductSearchFacetProcessor facetProcessor;
        private readonly IElasticsearchQueryBuilder queryBuilder;
        private readonly Pipelines.IProductSearchPipeline productSearchPipeline;

        /// <summary>
        /// Terms aggregation size, set high so the distinct category values in the filtered set
        /// come back rather than the Elasticsearch default of ten buckets.
        /// </summary>
        private const int MaximumCategoryFacets = 1000000;

        /// <summary>
        /// Cache key prefixes; each is joined with website id and other ids, so one prefix yields a
        /// separate cache entry per combination.
        /// </summary>
        private const string AllCategoryFacetsSessionKey = "AllCategoryFacets";
        private const string AllCategoryTreeFacetsSessionKey = "AllCategoryTreeFacets";
        private const string AllCategoryTreeFacetsByBrandSessionKey = "AllCategoryTreeFacetsByBrand";
        private const string AllCategoriesByWebsiteKey = "CategorySearchAllCategoriesByWebsite";

        public ProductSearchProviderElasticsearch(IElasticsearchIndex index, ICacheManager cacheManager, ICatalogCacheKeyProvider catalogCacheKeyProvider, IProductSearchFacetProcessor facetProcessor, IElasticsearchQueryBuilder queryBuilder, Pipelines.IProductSearchPipeline productSearchPipeline)
        {
            this.index = index;
            this.cacheManager = cacheManager;
            this.catalogCacheKeyProvider = catalogCacheKeyProvider;
            this.facetProcessor = facetProcessor;
            this.queryBuilder = queryBuilder;
            this.productSearchPipeline = productSearchPipeline;
            // Default sort options, passed into every product search unless a caller replaces
            // SortOptions.
            this.SortOptions = SortOrderDto.DefaultSortOptions;
        }

        public ProductSearchResult GetSearchResults(ProductSearchParameter parameter)
        {
            return RunProductSearch(parameter);
        }

        public ProductSearchResult GetAutocompleteSearchResults(string searchCriteria, int maximumNumber)
        {
            // Autocomplete reuses the normal search pipeline with the isAutoComplete flag set and
            // the requested maximum as page size.
            return RunProductSearch(new ProductSearchParameter { SearchCriteria = searchCriteria, PageSize = maximumNumber, SortBy = "1" }, true);
        }

        public BrandSearchResult GetBrandSearchResults(string searchCriteria, int maximumNumber, bool productLinesEnabled)
        {
            var result = this.productSearchPipeline.RunBrandSearch(new RunBrandSearchParameter(SiteContext.Current, searchCriteria, maximumNumber, productLinesEnabled));
            // The brand result is not passed to VerifyResults; instead its result code, sub code,
            // messages and properties are copied onto the returned BrandSearchResult so callers
            // can inspect the outcome there.
            this.CopyResultCodes(result, result.BrandSearchResult);
            return result.BrandSearchResult;
        }

        public bool IsProductVisible(Guid productId, Guid? webSiteId = null)
        {
            // Single-product checks default to excluding products without a category, unlike
            // GetVisibleProducts, which defaults to including them.
            return this.IsProductVisible(productId, false, webSiteId);
        }

        public bool IsProductVisible(Guid productId, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            // The filter parameter sets only the website id, so the filter carries the site's
            // visibility rules and no search criteria.
            var filterResult = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId }) { IncludeProductsWithoutCategory = includeProductsWithoutCategory });
            PipelineHelper.VerifyResults(filterResult);

            // Product ids are matched on their lower-case string form in the camel-cased productId
            // field.
            QueryContainer query = this.queryBuilder.MakeFieldQuery(
                nameof(ElasticsearchProduct.ProductId).ToCamelCase(),
                productId.ToString().ToLowerInvariant());

            return this.index
                .Client
                .Search<ElasticsearchProduct>(new SearchRequest<ElasticsearchProduct>(this.index.Alias)
                {
                    Query = query && (+filterResult.CombinedFilter),
                    Source = new SourceFilter { Includes = nameof(ElasticsearchProduct.ProductId).ToCamelCase() }
                })
                .Hits.Any();
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, Guid? webSiteId = null)
        {
            return this.GetVisibleProducts(productIds, true, webSiteId);
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            var filterResult = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId })
            {
                IncludeProductsWithoutCategory = includeProductsWithoutCategory
            });

            PipelineHelper.VerifyResults(filterResult);

            // Ids are searched in batches of at most 1024, each batch as one OR query; for 2500
            // ids the page count is ceil(2500/1024) = 3, giving batches of 1024, 1024 and 452.
            var skipTakeSize = 1024;
            var totalPageCount = (int)Math.Ceiling((double)productIds.Count / skipTakeSize);

            var result = new List<Guid>();
            for (var skipAmount = 0; skipAmount <= totalPageCount; skipAmount++)
            {
                var products = productIds.Skip(skipTakeSize * skipAmount).Take(skipTakeSize).ToList();
                result.AddRange(this.SendSearchRequest(products, filterResult));
            }

            return result;
        }

        /// <summary>
        /// Builds one field query per id, ORs them, restricts the result with the visibility filter
        /// and returns the productId of each hit.
        /// </summary>
        private List<Guid> SendSearchRequest(List<Guid> productIds, FormProductFilterResult formProductFilterResult)
        {
            var queries = productIds.Select(x => this.queryBuilder.MakeFieldQuery(
                nameof(ElasticsearchProduct.ProductId).ToCamelCase(),
                x.ToString().ToLowerInvariant())).ToList();

            QueryContainer bundledQuery = this.queryBuilder.MakeBooleanQuery(queries, Operation.Or);

            return this.index
                .Client
                .Search<ElasticsearchProduct>(new SearchRequest<ElasticsearchProduct>(this.index.Alias)
                {
                    Query = bundledQuery && (+formProductFilterResult.CombinedFilter),
                    Size = productIds.Count,
                    Source = new SourceFilter { Includes = nameof(ElasticsearchProduct.ProductId).ToCamelCase() }
                })
                .Hits.Select(x => x.Source.ProductId)
                .ToList();
        }

        public List<CategoryFacetDto> GetAllCategoryFacets(Guid? webSiteId = null)
        {
            // The key includes the ship-to id because the visibility filter depends on the current
            // context; a null ship-to adds nothing to the key.
            string key = this.catalogCacheKeyProvider.BuildKey($"{AllCategoryFacetsSessionKey}{webSiteId}{SiteContext.Current.ShipTo?.Id}");
            var cachedFacets = this.cacheManager.Get<List<CategoryFacetDto>>(key);
            // A null from the cache means a miss; a stored empty list is returned as a hit.
            if (cachedFacets != null)
            {
                return cachedFacets;
            }

            var filterResult = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId }));
            PipelineHelper.VerifyResults(filterResult);

            // Facets on the categories field, then ProcessCategoryFacets turns the raw tuples into
            // DTOs; a null aggregation result becomes an empty list, which is still cached.
            var filteredCategories = this.RunFacetedQuery(filterResult.CombinedFilter, nameof(ElasticsearchProduct.Categories).ToCamelCase());

            var result = filteredCategories == null
                ? new List<CategoryFacetDto>()
                : this.facetProcessor.ProcessCategoryFacets(filteredCategories, Guid.Empty);

            this.cacheManager.Add(key, result, expiration: TimeSpan.FromMinutes(15));

            return result;
        }

        public List<string> GetAllAllowedCategoryIds(Guid? webSiteId = null)
        {
            string key = this.catalogCacheKeyProvider.BuildKey($"{AllCategoryTreeFacetsSessionKey}{webSiteId}{SiteContext.Current.ShipTo?.Id}");
            var cachedFacetCategories = this.cacheManager.Get<List<string>>(key);
            if (cachedFacetCategories != null)
            {
                return cachedFacetCategories;
            }

            var filterResult = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId }));
            PipelineHelper.VerifyResults(filterResult);
            // Uses the categoryTree field and keeps only Item1 of each tuple, so the list holds
            // category ids without their counts.
            var result = (this.RunFacetedQuery(filterResult.CombinedFilter, nameof(ElasticsearchProduct.CategoryTree).ToCamelCase()) ?? new List<Tuple<string, long>>()).Select(x => x.Item1).ToList();

            this.cacheManager.Add(key, result, expiration: TimeSpan.FromMinutes(15));

            return result;
        }

        public List<string> GetAllAllowedBrandCategoryIds(Guid brandId, Guid? productLineId = null, Guid? webSiteId = null)
        {
            // Brand, product line and ship-to ids all go into the key, so each brand and line
            // combination in each customer context is cached separately.
            string key = this.catalogCacheKeyProvider.BuildKey($"{AllCategoryTreeFacetsByBrandSessionKey}{webSiteId}{brandId}{productLineId}{SiteContext.Current.ShipTo?.Id}");
            var cachedFacetCategories = this.cacheManager.Get<List<string>>(key);
            if (cachedFacetCategories != null)
            {
                return cachedFacetCategories;
            }

            var productSearchParameter = new ProductSearchParameter { WebSiteId = webSiteId, BrandIds = new List<Guid> { brandId } };
            // Without a product line, the filter restricts by brand only.
            if (productLineId.HasValue)
            {
                productSearchParameter.ProductLineIds = new List<Guid> { productLineId.Value };
            }

            var filterResult = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(SiteContext.Current, productSearchParameter));
            PipelineHelper.VerifyResults(filterResult);
            var result = (this.RunFacetedQuery(filterResult.CombinedFilter, nameof(ElasticsearchProduct.CategoryTree).ToCamelCase()) ?? new List<Tuple<string, long>>()).Select(x => x.Item1).ToList();

            this.cacheManager.Add(key, result, expiration: TimeSpan.FromMinutes(15));

            return result;
        }

        public List<string> GetAllCategoryIds(Guid? webSiteId = null)
        {
            // Unlike the other category keys, this one omits the ship-to id, matching the filter
            // below, which skips the restriction group filter.
            string key = this.catalogCacheKeyProvider.BuildKey($"{AllCategoriesByWebsiteKey}{webSiteId}");
            var cachedCategoryIds = this.cacheManager.Get<List<string>>(key);
            if (cachedCategoryIds != null)
            {
                return cachedCategoryIds;
            }

            var filterResult = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId }) { FormRestrictionGroupFilter = false });
            PipelineHelper.VerifyResults(filterResult);

            // Only the website and language filters are ANDed, so the result lists every category
            // on the website in that language regardless of restriction groups.
            var filter = this.queryBuilder.MakeBooleanQuery(
                new List<QueryContainer> { filterResult.WebsiteFilter, filterResult.LanguageFilter },
                Operation.And);

            var result = (this.RunFacetedQuery(filter, nameof(ElasticsearchProduct.CategoryTree).ToCamelCase()) ?? new List<Tuple<string, long>>()).Select(x => x.Item1).ToList();

            this.cacheManager.Add(key, result, expiration: TimeSpan.FromMinutes(15));

            return result;
        }

        public List<SortOrderDto> SortOptions { get; set; }

        private ProductSearchResult RunProductSearch(ProductSearchParameter parameter, bool isAutoComplete = false)
        {
            // The current site context, the caller's parameter, the autocomplete flag and
            // SortOptions go to the pipeline, and VerifyResults runs before ProductSearchResult is
            // returned.
            var result = this.productSearchPipeline.RunProductSearch(new RunProductSearchParameter(SiteContext.Current, parameter, isAutoComplete, this.SortOptions));
            PipelineHelper.VerifyResults(result);
            return result.ProductSearchResult;
        }

        /// <summary>
        /// Builds a filter aggregation named after the field, holding a nested terms aggregation of
        /// the same name, so terms counts cover only documents matching the filter; ToHitsTuples
        /// reads the result back by that name.
        /// </summary>
        private List<Tuple<string, long>> RunFacetedQuery(QueryContainer filter, string facetField)
        {
            var elasticsearchField = facetField;

            var request = new SearchRequest(index.Alias)
            {
                Aggregations = new Dictionary<string, AggregationContainer>
                {
                    {
                        elasticsearchField, new AggregationContainer
                        {
                            Filter = new FilterAggregation("FilterAggregation")
                            {
                                Filter = filter
                            },
                            Aggregations = new Dictionary<string, AggregationContainer>
                            {
                                {
                                    elasticsearchField, new AggregationContainer
                                    {
                                        Terms = new TermsAggregation("CategoryFacetAggregation")
                                        {
                                            Field = facetField,
                                            Size = MaximumCategoryFacets
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };

            ISearchResponse<ElasticsearchProduct> result;
            try
            {
                result = this.index.Client.Search<ElasticsearchProduct>(request);
            }
            catch (System.Net.WebException ex)
            {
                throw new Exception("Elasticsearch server not found:" + ex.InnerException?.Message);
            }
            return result.Aggs.ToHitsTuples(elasticsearchField);
        }

        public ProductFacetSearchResult GetProductFacets(ProductFacetSearchParameter parameter)
        {
            // Facet search goes wholly through the pipeline, with VerifyResults run on its result
            // before the inner result is returned.
            var result = this.productSearchPipeline.RunProductFacetSearch(new RunProductFacetSearchParameter(SiteContext.Current, parameter));
            PipelineHelper.VerifyResults(result);
            return result.ProductFacetSearchResult;
        }

        public void ResetAllCategoryFacetsCache(Guid? webSiteId = null)
        {
            // Rebuilds the same key as GetAllCategoryFacets for the current ship-to, so only that
            // entry is dropped; the category-tree and category-id caches are left to expire on
            // their own.
            var key = this.catalogCacheKeyProvider.BuildKey($"{AllCategoryFacetsSessionKey}{webSiteId}{SiteContext.Current.ShipTo?.Id}");

            this.cacheManager.Remove(key);
        }

        /// <summary>
        /// Copies status fields from a pipeline result onto the inner result object that is
        /// returned to callers.
        /// </summary>
        private void CopyResultCodes(ResultBase source, ResultBase destination)
        {
            destination.ResultCode = source.ResultCode;
            destination.SubCode = source.SubCode;
            destination.Messages = source.Messages;
            destination.Properties = source.Properties;
        }
    }
}
