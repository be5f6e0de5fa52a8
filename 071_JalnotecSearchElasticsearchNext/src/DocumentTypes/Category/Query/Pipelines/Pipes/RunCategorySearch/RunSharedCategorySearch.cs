/*
 * Runs the shared category search with this pipeline's criteria and paging. It forwards the search
 * components that the Order 100 pipe stored on the result. It checks the shared output with
 * PipelineHelper.VerifyResults and then copies the output's category search result back into this
 * pipeline's result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class RunSharedCategorySearch : IPipe<RunElasticsearchCategorySearchParameter, RunElasticsearchCategorySearchResult>
    {
        private readonly ICategorySearchPipeline categorySearchPipeline;

        public RunSharedCategorySearch(ICategorySearchPipeline categorySearchPipeline)
        {
            this.categorySearchPipeline = categorySearchPipeline;
        }

        public int Order => 200;

        public RunElasticsearchCategorySearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchCategorySearchParameter parameter, RunElasticsearchCategorySearchResult result)
        {
            // Index type, client, query builder and mapper come from the result. If the earlier
            // pipe has not filled them, they are passed on as null. AddTypeFilter is set to false
            // explicitly.
            var output = this.categorySearchPipeline.RunCategorySearch(new RunCategorySearchParameter(parameter.Criteria, parameter.StartRow, parameter.PageSize)
            {
                IndexType = result.IndexType,
                SearchClient = result.SearchClient,
                SearchQueryBuilder = result.SearchQueryBuilder,
                AddTypeFilter = false,
                SearchCategoryMapper = result.SearchCategoryMapper
            });

            // Runs before the assignment below, so the check on the output happens before
            // CategorySearchResult is set.
            PipelineHelper.VerifyResults(output);

            result.CategorySearchResult = output.CategorySearchResult;

            return result;
        }
    }
}
