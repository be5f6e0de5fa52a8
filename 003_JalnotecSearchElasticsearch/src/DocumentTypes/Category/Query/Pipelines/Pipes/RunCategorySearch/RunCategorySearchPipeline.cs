/*
 * Builds and runs an Elasticsearch category search as a chain of pipes that each read and extend
 * one shared RunCategorySearchResult. Each pipe's Order value gives its place in the chain. Orders
 * 100 to 600 copy in the index, query builder, site context, settings, queryable field names,
 * paging and a filter of disallowed category ids. Orders 1000 to 1300 build exact, prefix and
 * optional fuzzy multi-match queries, join them with OR and wrap them in a boost-weighted function
 * score. Orders 1400 to 1700 add paging and sorting, send the request and map the hits to DTOs,
 * and a pipe must stay after the pipes whose properties it reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.SystemSettings;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search.Enums;
using Nest;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class FormMainSearchQuery : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1000;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Adds two queries over the same fields, a plain multi-match and a prefix multi-match,
            // both on the raw Criteria; it needs CategorySearchFields from GetQueryFields (Order
            // 300) and the builder from InitializeSearchProperties (Order 100).
            result.AllQueries.Add(result.ElasticsearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Category), parameter.Criteria, result.CategorySearchFields));
            result.AllQueries.Add(result.ElasticsearchQueryBuilder.MakeMultimatchPrefixQuery(typeof(Jalnotec.Data.Entities.Category), parameter.Criteria, result.CategorySearchFields));
            return result;
        }
    }

    public sealed class InitializeSearchProperties : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        private IElasticsearchIndex elasticsearchIndex;
        private IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        public InitializeSearchProperties(IElasticsearchIndex elasticsearchIndex, IElasticsearchQueryBuilder elasticsearchQueryBuilder)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
        }

        public int Order => 100;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // SiteContext.Current is captured here so FormCategoryExcludeList (Order 500) can read
            // the website and ship-to from the result.
            result.SiteContext = SiteContext.Current;
            result.ElasticsearchIndex = elasticsearchIndex;
            result.ElasticsearchQueryBuilder = elasticsearchQueryBuilder;
            return result;
        }

    }
    
    public sealed class FormFuzzySearchQuery : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1100;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {

            // FuzzySearchSettings is set by GetSettings at Order 200; when fuzzy search is
            // disabled, only the two queries from FormMainSearchQuery reach CombineQueries.
            if (result.FuzzySearchSettings.Enabled)
            {
                result.AllQueries.Add(result.ElasticsearchQueryBuilder.MakeMultiMatchFuzzyQuery(typeof(Jalnotec.Data.Entities.Category), parameter.Criteria, result.CategorySearchFields));
            }

            return result;
        }
        
    }

    public sealed class CombineQueries : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1200;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Null entries are dropped so MakeBooleanQuery only receives built queries; with fuzzy
            // search disabled the list holds at most two.
            var queries = result.AllQueries.Where(o => o != null).ToList();
            // Joins the exact, prefix and optional fuzzy queries with Operation.Or.
            result.CombinedQuery = result.ElasticsearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);
            return result;
        }

    }

    public sealed class ApplyQueryAndFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1300;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // The combined text query does the scoring, while the unary plus puts CombinedFilter
            // in filter context so it narrows the hits without changing their scores. The function
            // score then multiplies each score by the document's Boost field, so a text score of
            // 2.0 with Boost 1.5 becomes 3.0.
            result.SearchDescriptor = new SearchDescriptor<ElasticsearchCategory>()
                .Query(query => query.FunctionScore(fs => fs.Query(q => result.CombinedQuery && +result.CombinedFilter).Functions(f => f.FieldValueFactor(fv => fv.Field(p => p.Boost))).BoostMode(FunctionBoostMode.Multiply)));

            return result;
        }

    }

    public sealed class ApplyPaging : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1400;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // StartRow is the zero-based hit offset and PageSize the hit count, so StartRow 20
            // with PageSize 10 returns hits 21 to 30. This pipe must run after ApplyQueryAndFilter
            // (Order 1300), because that pipe replaces SearchDescriptor with a new descriptor.
            result.SearchDescriptor = result.SearchDescriptor
                .From(result.StartRow)
                .Size(result.PageSize);

            return result;
        }
    }

    public sealed class ApplySortOrder : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        private IPerRequestCacheManager perRequestCacheManager;
        public ApplySortOrder(IPerRequestCacheManager perRequestCacheManager)
        {
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public int Order => 1500;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // This per-request cache entry chooses between pure relevance ordering and
            // SortOrder-first ordering below.
            bool returnCategoriesBasedOnSearchScore = perRequestCacheManager.Get<bool>("ReturnCategoriesBasedOnSearchScore");

            // Either relevance only, or SortOrder ascending with score as the tie-breaker. The
            // field name is camel-cased to match the index mapping.
            result.SearchDescriptor = result.SearchDescriptor.Sort(o => returnCategoriesBasedOnSearchScore ? o.Field("_score", SortOrder.Descending) : o.Field(nameof(ElasticsearchCategory.SortOrder).ToCamelCase(), SortOrder.Ascending).Field("_score", SortOrder.Descending));

            return result;
        }

    }

    public sealed class PerformSearch : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1600;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            try
            {
                // Any exception from the client is logged with the search criteria and turned into
                // an error result carrying SubCode.SearchServiceError and the exception message,
                // and SearchResponse then stays unset.
                result.SearchResponse = result.ElasticsearchIndex.Client.Search<ElasticsearchCategory>(result.SearchDescriptor);
            }
            catch (Exception exception)
            {
                LogHelper.For(this).Error("Elasticsearch search failed on: '" + parameter.Criteria + "'\r\n", exception);
                return PipelineHelper.CreateErrorPipelineResult<RunCategorySearchResult>(result, Jalnotec.Core.Services.SubCode.SearchServiceError, exception.Message);
            }

            // Query logging removes every space, line feed and carriage return from the serialized
            // request so it fits on one line, which also removes the spaces inside search terms in
            // the logged text.
            if (result.SearchGeneralSettings.LogQueries)
            {
                var indexName = result.ElasticsearchIndex.Client.ConnectionSettings.DefaultIndex;
                var query = result.ElasticsearchIndex.Client.ToRawRequest(result.SearchDescriptor).Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
                LogHelper.For(this).Info(string.Format("Elasticsearch category search ({0}) ({1} hits): {2}", indexName, result.SearchResponse.Total, query));
            }

            return result;
        }

    }
    
    public sealed class ProcessSearchResponse : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1700;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // A null response and an invalid response both yield an error with
            // SubCode.SearchServiceError; in the invalid case the client's DebugInformation
            // becomes the message.
            if (result.SearchResponse == null)
            {
                return PipelineHelper.CreateErrorPipelineResult<RunCategorySearchResult>(result, Jalnotec.Core.Services.SubCode.SearchServiceError, "Search response is null");
            }

            if (!result.SearchResponse.IsValid)
            {
                return PipelineHelper.CreateErrorPipelineResult<RunCategorySearchResult>(result, Jalnotec.Core.Services.SubCode.SearchServiceError, result.SearchResponse.DebugInformation);
            }

            // Count is the response total cast to int, while Categories holds only the documents
            // of the requested page. Categories is a deferred LINQ projection, so its DTOs are
            // built again each time it is enumerated; CategoryId maps to Id.
            result.CategorySearchResult = new CategorySearchResult
            {
                Count = (int)result.SearchResponse.Total,
                Categories = result.SearchResponse.Documents.Select(o => new CategorySearchResultDto
                {
                    Name = o.Name,
                    PageTitle = o.PageTitle,
                    ShortDescription = o.ShortDescription,
                    MetaDescription = o.MetaDescription,
                    MetaKeywords = o.MetaKeywords,
                    SortOrder = o.SortOrder,
                    Boost = o.Boost,
                    ParentCategoryShortDescription = o.ParentCategoryShortDescription,
                    UrlPath = o.UrlPath,
                    Id = o.CategoryId
                })
            };

            return result;
        }

    }

    public sealed class GetSettings : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        private SearchGeneralSettings searchGeneralSettings;
        private FuzzySearchSettings fuzzySearchSettings;

        public GetSettings(SearchGeneralSettings searchGeneralSettings, FuzzySearchSettings fuzzySearchSettings)
        {
            this.searchGeneralSettings = searchGeneralSettings;
            this.fuzzySearchSettings = fuzzySearchSettings;
        }

        public int Order => 200;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // The injected settings are copied onto the result so FormFuzzySearchQuery and
            // PerformSearch can read them from there.
            result.SearchGeneralSettings = searchGeneralSettings;
            result.FuzzySearchSettings = fuzzySearchSettings;

            return result;
        }
    }

    public sealed class GetQueryFields : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        private IBoostHelper boostHelper;

        public GetQueryFields(IBoostHelper boostHelper)
        {
            this.boostHelper = boostHelper;
        }

        public int Order => 300;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            result.CategorySearchFields = GetQueryableFields();

            return result;
        }

        /// <summary>
        /// Keeps the Category search boosts that are queryable and whose Query starts with the
        /// boost helper's field prefix (checked with StartsWithIgnoreCase), then cuts that prefix
        /// off. With a prefix of "p_", a Query of "p_name" yields "name", and a Query without the
        /// prefix is skipped.
        /// </summary>
        public List<string> GetQueryableFields()
        {
            var prefix = boostHelper.GetFieldPrefix();
            return boostHelper.GetSearchBoosts("Category").Where(o => o.IsQueryable && o.Query.StartsWithIgnoreCase(prefix)).Select(o => o.Query.Substring(prefix.Length)).ToList();
        }
    }

    public sealed class FormPaging : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 400;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // The paging values are copied unchanged, and ApplyPaging later writes them into the
            // request.
            result.StartRow = parameter.StartRow;
            result.PageSize = parameter.PageSize;

            return result;
        }
    }

    public sealed class FormCategoryExcludeList : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public const string CategorySearchDisallowedCategoriesKey = "CategorySearchDisallowedCategories";
        private ICatalogCacheKeyProvider catalogCacheKeyProvider;
        private ICacheManager cacheManager;
        private Jalnotec.Core.Plugins.Search.IProductSearchProvider productSearchProvider;

        public FormCategoryExcludeList(
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            ICacheManager cacheManager,
            Jalnotec.Core.Plugins.Search.IProductSearchProvider productSearchProvider)
        {
            this.catalogCacheKeyProvider = catalogCacheKeyProvider;
            this.cacheManager = cacheManager;
            this.productSearchProvider = productSearchProvider;
        }

        public int Order => 500;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            var websiteId = result.SiteContext.WebsiteDto.Id;
            // The cache key joins the constant, the website id and the ship-to id, so each pair of
            // website and ship-to gets its own list; a null ShipTo adds nothing to the key.
            string key = this.catalogCacheKeyProvider.BuildKey(CategorySearchDisallowedCategoriesKey + websiteId + result.SiteContext.ShipTo?.Id);
            List<string> list = this.cacheManager.Get<List<string>>(key);
            // On a cache miss, the disallowed ids are all category ids of the website minus the
            // allowed ids, so {A, B, C} minus {A, C} gives {B}, and Except also drops duplicates.
            // The list is cached for 15 minutes, and an empty list is cached and reused like any
            // other.
            if (list == null)
            {
                List<string> allAllowedCategoryIds = this.productSearchProvider.GetAllAllowedCategoryIds();
                list = this.productSearchProvider.GetAllCategoryIds(websiteId).Except(allAllowedCategoryIds).ToList<string>();
                this.cacheManager.Add(key, list, new TimeSpan?(TimeSpan.FromMinutes(15.0)));
            }

            result.DisallowedCategories = list;

            return result;
        }
    }

    public sealed class FormCategoryExcludeFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 600;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // A multi-value query on the camel-cased CategoryId field is added to AllFilters only
            // when disallowed ids exist, so an empty list adds no filter.
            if (result.DisallowedCategories.Any())
            {
                result.AllFilters.Add(result.ElasticsearchQueryBuilder.MakeFieldMultivalueQuery<ElasticsearchCategory>(nameof(ElasticsearchCategory.CategoryId).ToCamelCase(), result.DisallowedCategories, true));
            }

            return result;
        }
    }
}
