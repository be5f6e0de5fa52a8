/*
 * Answers product, autocomplete, brand and facet searches, plus product visibility and category
 * lookups, against an Elasticsearch product index. Searches and filter forming run through the
 * product search pipeline with the current site context. Visibility checks and category lookups
 * take the filters the pipeline forms and run their own queries on the index client, blocking on
 * each async call. Category lookups are cached for 15 minutes under keys built from a prefix and
 * ids. The reset method rebuilds one such key to evict that entry.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query
{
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
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;

    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "ElasticsearchNext")]
    public sealed class ProductSearchProviderElasticsearch : IProductSearchProvider
    {
        /// <summary>
        /// Bucket cap for the terms aggregation in RunFacetedQuery, set high so a lookup lists
        /// every category term rather than a small top slice.
        /// </summary>
        private const int MaximumCategoryFacets = 1000000;

        /// <summary>
        /// Cache key prefixes; each one is concatenated with ids, so renaming a prefix leaves the
        /// old entries unused until they expire.
        /// </summary>
        private const string AllCategoryFacetsSessionKey = "AllCategoryFacets";
        private const string AllCategoryTreeFacetsSessionKey = "AllCategoryTreeFacets";
        private const string AllCategoryTreeFacetsByBrandSessionKey = "AllCategoryTreeFacetsByBrand";
        private const string AllCategoriesByWebsiteKey = "CategorySearchAllCategoriesByWebsite";

        private readonly ICacheManager cacheManager;
        private readonly ICatalogCacheKeyProvider catalogCacheKeyProvider;
        private readonly IProductSearchFacetProcessor facetProcessor;
        private readonly IElasticsearchQueryBuilder queryBuilder;
        private readonly IElasticsearchIndex index;
        private readonly IProductSearchPipeline productSearchPipeline;

        public ProductSearchProviderElasticsearch(
            IElasticsearchIndex index,
            ICacheManager cacheManager,
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            IProductSearchFacetProcessor facetProcessor,
            IElasticsearchQueryBuilder queryBuilder,
            IProductSearchPipeline productSearchPipeline)
        {
            this.index = index;
            this.facetProcessor = facetProcessor;
            this.queryBuilder = queryBuilder;
            this.cacheManager = cacheManager;
            this.catalogCacheKeyProvider = catalogCacheKeyProvider;
            this.productSearchPipeline = productSearchPipeline;
        }

        /// <summary>
        /// Passed into every product search parameter built by RunProductSearch, so setting it
        /// changes the sort choices of later searches on this instance.
        /// </summary>
        public List<SortOrderDto> SortOptions { get; set; } = SortOrderDto.DefaultSortOptions;

        public ProductSearchResult GetSearchResults(ProductSearchParameter parameter)
        {
            return this.RunProductSearch(parameter);
        }

        public ProductSearchResult GetAutocompleteSearchResults(string searchCriteria, int maximumNumber)
        {
            // Autocomplete reuses the full product search, with the page size capped at the
            // requested maximum and the run marked as autocomplete by the flag passed below.
            var productSearchParameter = new ProductSearchParameter
            {
                SearchCriteria = searchCriteria,
                PageSize = maximumNumber,
                SortBy = "1"
            };

            return this.RunProductSearch(productSearchParameter, true);
        }

        public BrandSearchResult GetBrandSearchResults(string searchCriteria, int maximumNumber, bool productLinesEnabled)
        {
            // Unlike the other searches, this pipeline result is not passed to VerifyResults; its
            // result code, sub code, messages and properties are assigned onto the returned brand
            // result so the caller can inspect them.
            var pipeResult = this.productSearchPipeline.RunBrandSearch(new RunElasticsearchBrandSearchParameter(SiteContext.Current, searchCriteria, maximumNumber, productLinesEnabled));
            this.CopyResultCodes(pipeResult, pipeResult.BrandSearchResult);

            return pipeResult.BrandSearchResult;
        }

        public bool IsProductVisible(Guid productId, Guid? webSiteId = null)
        {
            // Defaults to excluding products without a category, the opposite of the default in
            // GetVisibleProducts.
            return this.IsProductVisible(productId, false, webSiteId);
        }

        public bool IsProductVisible(Guid productId, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            // Only the website id is set on the search parameter, so the formed filter carries no
            // search criteria.
            var productFilterParameter = new FormElasticsearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId });
            productFilterParameter.IncludeProductsWithoutCategory = includeProductsWithoutCategory;
            var productFilterResult = this.productSearchPipeline.FormProductFilter(productFilterParameter);
            PipelineHelper.VerifyResults(productFilterResult);
            // Matches the document whose camel-cased productId field equals the id in lower-case
            // string form; it is then joined in one boolean query with the filter query.
            var productIdFieldQuery = this.queryBuilder.MakeFieldQuery("ProductId".ToCamelCase(), productId.ToString().ToLowerInvariant());
            var productFilter = productFilterResult.FormProductFilterResult.CombinedFilter;
            var productFilterQuery = this.queryBuilder.MakeBooleanQueryFilter(productFilter);
            var combinedProductQueryList = new List<SearchQuery> { productIdFieldQuery, productFilterQuery };
            var combinedQuery = this.queryBuilder.MakeBooleanQuery(combinedProductQueryList);

            // A size of one is enough because the method only asks whether any document matched.
            var descriptor = new Jalnotec.Search.Shared.Model.SearchDescriptor<ElasticsearchProduct>()
                .WithQuery(_ => combinedQuery)
                .WithSize(1);

            // GetAwaiter().GetResult() blocks on the async search and rethrows its exception
            // directly instead of wrapping it in an AggregateException.
            var result = this.index.Client.SearchAsync<ElasticsearchProduct>(typeof(ElasticsearchProduct), descriptor).GetAwaiter().GetResult().Hits;

            return result.Any();
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, Guid? webSiteId = null)
        {
            return this.GetVisibleProducts(productIds, true, webSiteId);
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            var productFilterParameter = new FormElasticsearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId });
            productFilterParameter.IncludeProductsWithoutCategory = includeProductsWithoutCategory;
            var productFilterResult = this.productSearchPipeline.FormProductFilter(productFilterParameter);
            PipelineHelper.VerifyResults(productFilterResult);
            var productFilter = productFilterResult.FormProductFilterResult.CombinedFilter;
            // Builds one field query per id, joined with Operation.Or below so that any listed id
            // can match; for example, three ids give three productId queries.
            var productsWithIncludeIdQuerylist = productIds
                .Select(x => this.queryBuilder.MakeFieldQuery("ProductId".ToCamelCase(), x.ToString().ToLowerInvariant()))
                .ToList();

            var includeProductIdsQuery = this.queryBuilder.MakeBooleanQuery(productsWithIncludeIdQuerylist, Operation.Or);
            var productFilterQuery = this.queryBuilder.MakeBooleanQueryFilter(productFilter);
            var combinedProductQueryList = new List<SearchQuery> { includeProductIdsQuery, productFilterQuery };
            var combinedQuery = this.queryBuilder.MakeBooleanQuery(combinedProductQueryList);

            // The size equals the number of requested ids, so every matching product can come back
            // in a single page.
            var descriptor = new Jalnotec.Search.Shared.Model.SearchDescriptor<ElasticsearchProduct>()
                .WithQuery(_ => combinedQuery)
                .WithSize(productIds.Count);
            var resultHits = this.index.Client.SearchAsync<ElasticsearchProduct>(typeof(ElasticsearchProduct), descriptor).GetAwaiter().GetResult().Hits;
            // A null hit list yields an empty list rather than null; otherwise each hit is mapped
            // back to its ProductId.
            var result = resultHits?.Select(x => x.Source.ProductId).ToList();

            return result ?? new List<Guid>();
        }

        public List<CategoryFacetDto> GetAllCategoryFacets(Guid? webSiteId = null)
        {
            // Nulls add nothing to the concatenated key: a null website id and a null ship-to
            // leave just the prefix, so all such callers share one entry.
            // ResetAllCategoryFacetsCache rebuilds the same formula, and the two must stay
            // identical.
            var cacheKey = this.catalogCacheKeyProvider.BuildKey(AllCategoryFacetsSessionKey + (webSiteId) + SiteContext.Current.ShipTo?.Id);
            return this.cacheManager.GetOrAdd(cacheKey, () =>
            {
                var formProductFilterParameters = new FormElasticsearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId });

                var pipeResult = this.productSearchPipeline.FormProductFilter(formProductFilterParameters);
                PipelineHelper.VerifyResults(pipeResult);

                var hits = this.RunFacetedQuery(pipeResult.FormProductFilterResult.CombinedFilter, "Categories".ToCamelCase());

                // Guid.Empty is the facet processor's second argument; a null aggregation result
                // gives an empty list, which is cached as well.
                return hits != null ? this.facetProcessor.ProcessCategoryFacets(hits, Guid.Empty) : new List<CategoryFacetDto>();
            }, TimeSpan.FromMinutes(15));
        }

        public List<string> GetAllAllowedCategoryIds(Guid? webSiteId = null)
        {
            var cacheKey = this.catalogCacheKeyProvider.BuildKey(AllCategoryTreeFacetsSessionKey + (webSiteId) + SiteContext.Current.ShipTo?.Id);
            return this.cacheManager.GetOrAdd(cacheKey, () =>
            {
                var formProductFilterParameters = new FormElasticsearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId });

                var pipeResult = this.productSearchPipeline.FormProductFilter(formProductFilterParameters);
                PipelineHelper.VerifyResults(pipeResult);

                // Only the term of each CategoryTree bucket is kept, and the counts are dropped.
                return (this.RunFacetedQuery(pipeResult.FormProductFilterResult.CombinedFilter, "CategoryTree".ToCamelCase()) ?? new List<Tuple<string, long>>())
                    .Select(x => x.Item1).ToList();
            }, TimeSpan.FromMinutes(15));
        }

        public List<string> GetAllAllowedBrandCategoryIds(Guid brandId, Guid? productLineId = null, Guid? webSiteId = null)
        {
            // The parts join with no separator: website id, then brand id, then product line id,
            // then ship-to id, with null parts adding nothing.
            var cacheKey =
                    this.catalogCacheKeyProvider.BuildKey(
                        AllCategoryTreeFacetsByBrandSessionKey + (webSiteId) + brandId + (productLineId) + SiteContext.Current.ShipTo?.Id);

            return this.cacheManager.GetOrAdd(
                cacheKey,
                () =>
                {
                    // The brand and the optional product line narrow the formed filter, so the
                    // CategoryTree facet lists only categories of products that pass it.
                    var productSearchParameter = new ProductSearchParameter { WebSiteId = webSiteId, BrandIds = new List<Guid> { brandId } };

                    if (productLineId.HasValue)
                    {
                        productSearchParameter.ProductLineIds = new List<Guid> { productLineId.Value };
                    }

                    var formProductFilterParameters = new FormElasticsearchProductFilterParameter(SiteContext.Current, productSearchParameter);

                    var pipeResult = this.productSearchPipeline.FormProductFilter(formProductFilterParameters);
                    PipelineHelper.VerifyResults(pipeResult);

                    return (this.RunFacetedQuery(pipeResult.FormProductFilterResult.CombinedFilter, "CategoryTree".ToCamelCase()) ?? new List<Tuple<string, long>>())
                        .Select(x => x.Item1).ToList();
                },
                TimeSpan.FromMinutes(15));
        }

        public List<string> GetAllCategoryIds(Guid? webSiteId = null)
        {
            // Keyed by website id only, without the ship-to id that the other category lookups
            // include.
            var cacheKey = this.catalogCacheKeyProvider.BuildKey(AllCategoriesByWebsiteKey + webSiteId);
            return this.cacheManager.GetOrAdd(cacheKey, () =>
            {
                var formProductFilterParameters = new FormElasticsearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter { WebSiteId = webSiteId });
                // Restriction group filtering is switched off, and below only the website and
                // language filters are used, joined with Operation.And, instead of the combined
                // filter.
                formProductFilterParameters.FormRestrictionGroupFilter = false;

                var pipeResult = this.productSearchPipeline.FormProductFilter(formProductFilterParameters);
                PipelineHelper.VerifyResults(pipeResult);

                var websiteFilter = this.queryBuilder.MakeBooleanQuery(new List<SearchQuery>
                {
                    pipeResult.FormProductFilterResult.WebsiteFilter,
                    pipeResult.FormProductFilterResult.LanguageFilter
                }, Operation.And);
                return (this.RunFacetedQuery(websiteFilter, "CategoryTree".ToCamelCase()) ?? new List<Tuple<string, long>>()).Select(x => x.Item1).ToList();
            }, TimeSpan.FromMinutes(15));
        }

        private ProductSearchResult RunProductSearch(ProductSearchParameter parameter, bool isAutoComplete = false)
        {
            // The site context, the caller's parameter, the autocomplete flag and SortOptions go
            // into the pipeline; its result is verified before the product search result is
            // returned.
            var pipeResult = this.productSearchPipeline.RunProductSearch(new RunElasticsearchProductSearchParameter(SiteContext.Current, parameter, isAutoComplete, this.SortOptions));
            PipelineHelper.VerifyResults(pipeResult);

            return pipeResult.ProductSearchResult;
        }

        private List<Tuple<string, long>> RunFacetedQuery(SearchQuery filter, string facetField)
        {
            var key = facetField;

            // The filter aggregation and its nested terms aggregation are both named after the
            // facet field, and AggregateToHitsTuples reads them back by that same key; the filter
            // applies only inside the aggregation.
            var descriptor = new Jalnotec.Search.Shared.Model.SearchDescriptor<ElasticsearchProduct>()
                .WithAggregations(
                o => o.WithFilter(key, f => f
                    .WithFilter(fd => filter)
                    .WithAggregations(ad => ad.WithTerm(key, cd => cd.WithField(facetField).WithSize(MaximumCategoryFacets)))));

            try
            {
                var result = this.index.Client.SearchAsync<ElasticsearchProduct>(typeof(ElasticsearchProduct), descriptor).GetAwaiter().GetResult();
                return result.Aggregations.AggregateToHitsTuples(key);
            }
            catch (System.Net.WebException ex)
            {
                // Network failures reaching the index are rethrown as a plain Exception whose
                // message includes the inner exception's message; the original exception is kept
                // as the inner exception.
                throw new Exception("ElasticsearchNext server not found:" + ex.InnerException?.Message, ex);
            }
        }

        public ProductFacetSearchResult GetProductFacets(ProductFacetSearchParameter parameter)
        {
            // Facet search runs entirely in the pipeline with the current site context, and its
            // result is verified before it is returned.
            var pipeResult = this.productSearchPipeline.RunProductFacetSearch(
                new RunElasticsearchProductFacetSearchParameter(SiteContext.Current, parameter));

            PipelineHelper.VerifyResults(pipeResult);
            return pipeResult.ProductFacetSearchResult;
        }

        public void ResetAllCategoryFacetsCache(Guid? webSiteId = null)
        {
            // Rebuilds the GetAllCategoryFacets key for the same website id and current ship-to,
            // so only that one entry is evicted; the category tree lookups keep their cached
            // values until they expire.
            var cacheKey = this.catalogCacheKeyProvider.BuildKey(AllCategoryFacetsSessionKey + (webSiteId) + SiteContext.Current.ShipTo?.Id);
            this.cacheManager.Remove(cacheKey);
        }

        /// <summary>
        /// Assigns the four status members from source to destination; the brand search uses it to
        /// surface the pipeline outcome on its returned result.
        /// </summary>
        private void CopyResultCodes(Jalnotec.Core.Services.ResultBase source, Jalnotec.Core.Services.ResultBase destination)
        {
            destination.ResultCode = source.ResultCode;
            destination.SubCode = source.SubCode;
            destination.Messages = source.Messages;
            destination.Properties = source.Properties;
        }
    }
}
