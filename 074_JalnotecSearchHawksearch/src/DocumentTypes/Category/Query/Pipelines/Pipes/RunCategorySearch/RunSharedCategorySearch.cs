/*
 * Runs a Hawksearch category search through the shared category search pipeline. Criteria and
 * paging are copied from the parameter. The index type, client, query builder and category mapper
 * are read from the incoming result object, so they must be set on it before this pipe runs. The
 * shared search result is copied back onto this pipeline's result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class RunSharedCategorySearch : IPipe<RunHawksearchCategorySearchParameter, RunHawksearchCategorySearchResult>
    {
        private readonly ICategorySearchPipeline categorySearchPipeline;

        public RunSharedCategorySearch(ICategorySearchPipeline categorySearchPipeline)
        {
            this.categorySearchPipeline = categorySearchPipeline;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public RunHawksearchCategorySearchResult Execute(
            IUnitOfWork unitOfWork,
            RunHawksearchCategorySearchParameter parameter,
            RunHawksearchCategorySearchResult result)
        {
            // AddTypeFilter is set to true on every call. The other settings are forwarded exactly
            // as they are found on the result.
            var sharedResult = this.categorySearchPipeline.RunCategorySearch(new RunCategorySearchParameter(
                                                            parameter.Criteria,
                                                            parameter.StartRow,
                                                            parameter.PageSize)
            {
                IndexType = result.IndexType,
                SearchClient = result.SearchClient,
                SearchQueryBuilder = result.SearchQueryBuilder,
                AddTypeFilter = true,
                SearchCategoryMapper = result.SearchCategoryMapper
            });

            // The shared result is checked before its search result is copied across.
            PipelineHelper.VerifyResults(sharedResult);

            result.CategorySearchResult = sharedResult.CategorySearchResult;

            return result;
        }
    }
}
