/*
 * The step of the Elasticsearch category search pipeline that performs the search. It hands off to
 * the shared category search pipeline, giving it the paging values from the parameter and the
 * client, query builder, mapper and document type that InitializeElasticsearchSearchProperties
 * already placed on the result. The shared result is checked with PipelineHelper.VerifyResults,
 * and its CategorySearchResult is then copied onto this pipeline's result.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Search.Shared;
    using Shared.DocumentTypes.Category.Query.Pipelines.Results;

    public sealed class RunSharedCategorySearch : IPipe<RunElasticsearchCategorySearchParameter, RunElasticsearchCategorySearchResult>
    {
        private ICategorySearchPipeline categorySearchPipeline;

        public RunSharedCategorySearch(ICategorySearchPipeline categorySearchPipeline)
        {
            this.categorySearchPipeline = categorySearchPipeline;
        }

        /// <summary>
        /// Set higher than the initializing pipe's 100, because Execute depends on the fields that
        /// pipe fills in.
        /// </summary>
        public int Order => 200;

        public RunElasticsearchCategorySearchResult Execute(
            IUnitOfWork unitOfWork,
            RunElasticsearchCategorySearchParameter parameter,
            RunElasticsearchCategorySearchResult result)
        {
            var runCategorySearchResult = this.categorySearchPipeline.RunCategorySearch(new RunCategorySearchParameter(parameter.Criteria, parameter.StartRow, parameter.PageSize)
            {
                IndexType = result.IndexType,
                SearchClient = result.SearchClient,
                SearchQueryBuilder = result.SearchQueryBuilder,
                AddTypeFilter = false,
                SearchCategoryMapper = result.SearchCategoryMapper,
            });
            // The check happens before the copy, so the category results are taken only after the
            // shared result has passed VerifyResults.
            PipelineHelper.VerifyResults(runCategorySearchResult);

            result.CategorySearchResult = runCategorySearchResult.CategorySearchResult;

            return result;
        }
    }
}
