/*
 * Answers catalog search questions against a Hawksearch index: full and autocomplete product
 * searches, brand searches, facet searches, product visibility checks and category lists. Nearly
 * every call first runs a pipeline that builds the website, language and restriction filters for
 * the current SiteContext. Visibility checks and category lists then put their own query together
 * with that filter and search the index client directly. The category lists are cached for 15
 * minutes under keys built from the website id and, for most of them, the current ship-to id.
 * Async client calls are awaited by blocking, so every public method stays synchronous.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    public sealed class ProductSearchProviderHawksearch : IProductSearchProvider, IThirdPartyProductSearchProvider
    {
        /// <summary>
        /// Used as the term aggregation size in RunFacetedQuery, so one request returns up to a
        /// million category buckets and needs no paging.
        /// </summary>
        private const int MaximumCategoryFacets = 1000000;

        /// <summary>
        /// Cache key prefixes. The website and ship-to ids are appended as text, so a null id adds
        /// nothing: with no website and no ship-to, the text passed to BuildKey is just the prefix.
        /// </summary>
        private const string AllCategoryFacetsSessionKey = "AllCategoryFacets";
        private const string AllCategoryTreeFacetsSessionKey = "AllCategoryTreeFacets";
        private const string AllCategoryTreeFacetsByBrandSessionKey = "AllCategoryTreeFacetsByBrand";
        private const string AllCategoriesByWebsiteKey = "CategorySearchAllCategoriesByWebsite";

        private readonly ICacheManager cacheManager;
        private readonly ICatalogCacheKeyProvider catalogCacheKeyProvider;
        private readonly IProductSearchFacetProcessor facetProcessor;
        private readonly IHawksearchQueryBuilder queryBuilder;
        private readonly IHawksearchIndex index;
        private readonly IHawksearchProductSearchPipeline productSearchPipeline;

        public ProductSearchProviderHawksearch(
                IHawksearchIndex index,
                ICacheManager cacheManager,
                ICatalogCacheKeyProvider catalogCacheKeyProvider,
            IProductSearchFacetProcessor facetProcessor,
            IHawksearchQueryBuilder queryBuilder,
            IHawksearchProductSearchPipeline productSearchPipeline)
        {
            this.index = index;
            this.facetProcessor = facetProcessor;
            this.queryBuilder = queryBuilder;
            this.cacheManager = cacheManager;
            this.catalogCacheKeyProvider = catalogCacheKeyProvider;
            this.productSearchPipeline = productSearchPipeline;
        }

        public ProductSearchResult GetSearchResults(ProductSearchParameter parameter)
        {
            return this.RunProductSearch(parameter);
        }

        /// <summary>
        /// Page size sets how many suggestions are returned, and the true flag marks the search as
        /// autocomplete in the pipeline parameter.
        /// </summary>
        public ProductSearchResult GetAutocompleteSearchResults(string searchCriteria, int maximumNumber)
        {
            return this.RunProductSearch(new ProductSearchParameter
            {
                SearchCriteria = searchCriteria,
                PageSize = maximumNumber,
                SortBy = "1"
            }, true);
        }

        public BrandSearchResult GetBrandSearchResults(string searchCriteria, int maximumNumber, bool productLinesEnabled)
        {
            // This path does not call VerifyResults. The pipeline's result code, sub-code,
            // messages and properties are copied onto the inner brand result instead, so the
            // caller reads them from the returned object.
            var result = productSearchPipeline.RunBrandSearch(new Pipelines.Parameters.RunHawksearchBrandSearchParameter(SiteContext.Current, searchCriteria, maximumNumber, productLinesEnabled));
            this.CopyResultCodes(result, result.BrandSearchResult);
            return result.BrandSearchResult;
        }

        public bool IsProductVisible(Guid productId, Guid? webSiteId = null)
        {
            // This overload leaves out products without a category, while the matching
            // GetVisibleProducts overload includes them.
            return this.IsProductVisible(productId, false, webSiteId);
        }

        public bool IsProductVisible(Guid productId, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            var processPipelineResult = productSearchPipeline.FormProductFilter(new Pipelines.Parameters.FormHawksearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter
            {
                WebSiteId = webSiteId
            })
            { IncludeProductsWithoutCategory = includeProductsWithoutCategory});
            // The filter result is checked before its CombinedFilter is used in the query below.
            PipelineHelper.VerifyResults(processPipelineResult);

            // Product ids are matched exactly as lower-case GUID text, so the indexed productId
            // values have to use that same format.
            var productIdQuery = this.queryBuilder.MakeFieldQuery("productId".ToCamelCase(), productId.ToString().ToLowerInvariant(), FieldMatch.Exact);
            // The id query and the site filter are passed together without an explicit operation,
            // unlike the Or used for several ids in GetVisibleProducts.
            var combinedQuery = this.queryBuilder.MakeBooleanQuery(new List<SearchQuery> { productIdQuery, processPipelineResult.FormProductFilterResult.CombinedFilter });
            
            var searchDescriptor = new SearchDescriptor<HawksearchProduct>()
                .WithQuery(_ => combinedQuery)
                .WithSize(1);

            var result = this.index.Client.SearchAsync<HawksearchProduct>(typeof(HawksearchProduct), searchDescriptor).GetAwaiter().GetResult();
            return result.Hits.Any();
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, Guid? webSiteId = null)
        {
            return this.GetVisibleProducts(productIds, true, webSiteId);
        }

        public List<Guid> GetVisibleProducts(List<Guid> productIds, bool includeProductsWithoutCategory, Guid? webSiteId = null)
        {
            // An empty input returns at once, so no filter pipeline runs and no empty Or query is
            // sent.
            if (productIds.Count == 0)
            {
                return new List<Guid>();
            }

            var processPipelineResult = productSearchPipeline.FormProductFilter(new Pipelines.Parameters.FormHawksearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter
            {
                WebSiteId = webSiteId
            })
            { IncludeProductsWithoutCategory = includeProductsWithoutCategory });
            PipelineHelper.VerifyResults(processPipelineResult);

            // One exact id query per product, joined with Or, and then joined with the site filter
            // below.
            var queries = productIds.Select(x => this.queryBuilder.MakeFieldQuery("productId".ToCamelCase(), x.ToString().ToLowerInvariant(), FieldMatch.Exact)).ToList();
            var condition = this.queryBuilder.MakeBooleanQuery(queries, Operation.Or);
            var combinedQuery = this.queryBuilder.MakeBooleanQuery(new List<SearchQuery> { condition, processPipelineResult.FormProductFilterResult.CombinedFilter });

            var visibleProducts = new List<Guid>();
            bool iterationCompleted = false;
            int page = 1;

            // Reads every page of matches. Page size is read from the pagination option the server
            // marks as selected. Example: Total 25 with page size 10 stops after page 3, since 25
            // <= 10 * 3.
            while (!iterationCompleted)
            {
                var searchDescriptor = new SearchDescriptor<HawksearchProduct>()
                    .WithQuery(_ => combinedQuery)
                    .WithPage(page)
                    .WithPaginationSetCode("general");

                ISearchResponse<HawksearchProduct> response = this.index.Client.SearchAsync<HawksearchProduct>(typeof(HawksearchProduct), searchDescriptor).GetAwaiter().GetResult();

                // An invalid response or one that is not a HawksearchSearchResponse ends the loop,
                // and the ids collected on earlier pages are still returned.
                if (!response.IsValid)
                {
                    break;
                }

                var responseResult = response as HawksearchSearchResponse<HawksearchProduct>;
                if (responseResult == null)
                {
                    break;
                }

                // Each document's ProductId is a collection; only its first entry is taken.
                visibleProducts.AddRange(responseResult.Documents.Select(x => x.ProductId.FirstOrDefault()).ToList());

                int pageSize = responseResult.Pagination.Items.Find(o => o.Selected).PageSize;
                page++;
                // page has already been advanced, so page - 1 is the number of pages read so far.
                if (response.Total <= pageSize * (page - 1))
                {
                    iterationCompleted = true;
                }
            }

            return visibleProducts;
        }

        public List<CategoryFacetDto> GetAllCategoryFacets(Guid? webSiteId = null)
        {
            // This key must match the one built in ResetAllCategoryFacetsCache, or a reset would
            // miss the entry.
            var key = this.catalogCacheKeyProvider.BuildKey(AllCategoryFacetsSessionKey + webSiteId + SiteContext.Current.ShipTo?.Id);

            var categoryFacets = this.cacheManager.Get<List<CategoryFacetDto>>(key);
            if (categoryFacets != null)
            {
                return categoryFacets;
            }

            var processPipelineResult = productSearchPipeline.FormProductFilter(new Pipelines.Parameters.FormHawksearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter
            {
                WebSiteId = webSiteId
            }));
            PipelineHelper.VerifyResults(processPipelineResult);

            var aggregatedCategories = this.RunFacetedQuery(
                processPipelineResult.FormProductFilterResult.CombinedFilter,
                "categories".ToCamelCase());
            // With no aggregation in the response, an empty list is returned and cached like a
            // real result.
            categoryFacets = aggregatedCategories != null
                ? this.facetProcessor.ProcessCategoryFacets(aggregatedCategories, Guid.Empty)
                : new List<CategoryFacetDto>();
            // Cached for 15 minutes, so changes to the catalog or filters appear only after the
            // entry expires or is reset.
            this.cacheManager.Add(key, categoryFacets, TimeSpan.FromMinutes(15));
            return categoryFacets;
        }

        public List<string> GetAllAllowedCategoryIds(Guid? webSiteId = null)
        {
            var key = this.catalogCacheKeyProvider.BuildKey(AllCategoryTreeFacetsSessionKey + webSiteId + SiteContext.Current.ShipTo?.Id);

            var result = this.cacheManager.Get<List<string>>(key);
            if (result != null)
            {
                return result;
            }

            var processPipelineResult = productSearchPipeline.FormProductFilter(new Pipelines.Parameters.FormHawksearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter
            {
                WebSiteId = webSiteId
            }));
            PipelineHelper.VerifyResults(processPipelineResult);

            // Only the bucket keys (Item1) are kept; the product counts are dropped.
            result = (this.RunFacetedQuery(processPipelineResult.FormProductFilterResult.CombinedFilter, "categoryTree".ToCamelCase()) ?? new List<Tuple<string, long>>()).Select(x => x.Item1).ToList();
            this.cacheManager.Add(key, result, TimeSpan.FromMinutes(15));
            return result;
        }

        public List<string> GetAllAllowedBrandCategoryIds(Guid brandId, Guid? productLineId = null, Guid? webSiteId = null)
        {
            // Every part of the key is text: a productLineId with no value and a missing ship-to
            // both add an empty string, so brand-only and brand-plus-line lookups get separate
            // entries.
            var key = this.catalogCacheKeyProvider.BuildKey(string.Concat(new[]
            {
                AllCategoryTreeFacetsByBrandSessionKey,
                webSiteId.ToString(),
                brandId.ToString(),
                productLineId.ToString(),
                SiteContext.Current.ShipTo?.Id.ToString()
            }));

            var result = this.cacheManager.Get<List<string>>(key);
            if (result != null)
            {
                return result;
            }
            var searchParameters = new ProductSearchParameter { WebSiteId = webSiteId, BrandIds = new List<Guid> { brandId } };
            // The product line filter is added only when a line is given; otherwise the category
            // list covers the whole brand.
            if (productLineId.HasValue)
            {
                searchParameters.ProductLineIds = new List<System.Guid> { productLineId.Value };
            }

            var processPipelineResult = productSearchPipeline.FormProductFilter(new Pipelines.Parameters.FormHawksearchProductFilterParameter(SiteContext.Current, searchParameters));
            PipelineHelper.VerifyResults(processPipelineResult);

            result = (this.RunFacetedQuery(processPipelineResult.FormProductFilterResult.CombinedFilter, "categoryTree".ToCamelCase()) ?? new List<Tuple<string, long>>()).Select(x => x.Item1).ToList();
            this.cacheManager.Add(key, result, TimeSpan.FromMinutes(15));
            return result;
        }

        public List<string> GetAllCategoryIds(Guid? webSiteId = null)
        {
            // This key changes only with the website, matching a query that uses only the website
            // and language filters below.
            var key = this.catalogCacheKeyProvider.BuildKey(AllCategoriesByWebsiteKey + webSiteId);

            var result = this.cacheManager.Get<List<string>>(key);
            if (result != null)
            {
                return result;
            }

            // Restriction group filtering is switched off, and CombinedFilter is not used, so the
            // list covers all categories of the website in the current language.
            var processPipelineResult = productSearchPipeline.FormProductFilter(new Pipelines.Parameters.FormHawksearchProductFilterParameter(SiteContext.Current, new ProductSearchParameter
            {
                WebSiteId = webSiteId
            })
            { FormRestrictionGroupFilter = false });

            PipelineHelper.VerifyResults(processPipelineResult);

            var combinedQuery = this.queryBuilder.MakeBooleanQuery(new List<SearchQuery>
            {
                processPipelineResult.FormProductFilterResult.WebsiteFilter,
                processPipelineResult.FormProductFilterResult.LanguageFilter
            });

            var categories =  (this.RunFacetedQuery(combinedQuery, "categoryTree".ToCamelCase()) ?? new List<Tuple<string, long>>()).Select(x => x.Item1).ToList();
            this.cacheManager.Add(key, categories, TimeSpan.FromMinutes(15));
            return categories;
        }

        /// <summary>
        /// Passed into every product search parameter; it is set from outside the class.
        /// </summary>
        public List<SortOrderDto> SortOptions { get; set; }

        private ProductSearchResult RunProductSearch(ProductSearchParameter parameter, bool isAutoComplete = false)
        {
            var processPipelineResult = productSearchPipeline.RunProductSearch(new Pipelines.Parameters.RunHawksearchProductSearchParameter(SiteContext.Current, parameter, isAutoComplete, this.SortOptions));
            PipelineHelper.VerifyResults(processPipelineResult);
            return processPipelineResult.ProductSearchResult;
        }

        /// <summary>
        /// Runs a filtered search that asks for one term aggregation named after the facet field
        /// and on that same field, then turns its buckets into key/count tuples. Callers treat a
        /// null return as an empty list.
        /// </summary>
        private List<Tuple<string, long>> RunFacetedQuery(SearchQuery filter, string facetField)
        {
            var facetFieldName = facetField;
            var searchDescriptor = new SearchDescriptor<HawksearchProduct>()
                .WithQuery(_ => filter)
                .WithAggregations(a => a.WithTerm(facetField, q => q.WithField(facetField).WithSize(MaximumCategoryFacets)));

            ISearchResponse<HawksearchProduct> response;
            try
            {
                // A WebException is rethrown as a plain Exception carrying only the inner
                // exception's message. Other failures propagate as they are.
                response = this.index.Client.SearchAsync<HawksearchProduct>(typeof(HawksearchProduct), searchDescriptor).GetAwaiter().GetResult();
            }
            catch (WebException ex)
            {
                throw new Exception("Hawksearch server not found:" + ex.InnerException?.Message);
            }

            return response.Aggregations.AggregateToHitsTuples(facetFieldName);
        }

        public ProductFacetSearchResult GetProductFacets(ProductFacetSearchParameter parameter)
        {
            var processPipelineResult = productSearchPipeline.RunProductFacetSearch(new Pipelines.Parameters.RunHawksearchProductFacetSearchParameter(SiteContext.Current, parameter));
            PipelineHelper.VerifyResults(processPipelineResult);

            return processPipelineResult.ProductFacetSearchResult;
        }

        /// <summary>
        /// Clears only the category facet entry for the current website and ship-to; the cached
        /// category id lists expire on their own.
        /// </summary>
        public void ResetAllCategoryFacetsCache(Guid? webSiteId = null)
        {
            var key = this.catalogCacheKeyProvider.BuildKey(AllCategoryFacetsSessionKey + webSiteId + SiteContext.Current.ShipTo?.Id);
            this.cacheManager.Remove(key);
        }

        /// <summary>
        /// Copies the result status fields so that a result nested in a pipeline result carries the
        /// pipeline's outcome to the caller.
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
