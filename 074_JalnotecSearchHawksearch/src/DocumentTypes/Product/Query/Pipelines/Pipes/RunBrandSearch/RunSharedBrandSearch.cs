/*
 * Hands a brand search off to the shared product search pipeline. It merges the request fields
 * from the parameter with the index type, client and query builder that the pipe at Order 100
 * placed on the result. It then runs the shared pipeline, checks the outcome and copies only the
 * brand results back.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class RunSharedBrandSearch : IPipe<RunHawksearchBrandSearchParameter, RunHawksearchBrandSearchResult>
    {
        private readonly IProductSearchPipeline productSearchPipeline;

        public RunSharedBrandSearch(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        /// <summary>
        /// Order 200 depends on the initializing pipe at 100 having run first; otherwise IndexType,
        /// SearchClient and SearchQueryBuilder would still be null when read below.
        /// </summary>
        public int Order => 200;

        public RunHawksearchBrandSearchResult Execute(IUnitOfWork unitOfWork, RunHawksearchBrandSearchParameter parameter, RunHawksearchBrandSearchResult result)
        {
            var searchParameter = new RunBrandSearchParameter(
                parameter.SiteContext,
                parameter.Criteria,
                parameter.MaximumNumber,
                parameter.ProductLinesEnabled,
                result.IndexType,
                result.SearchClient,
                result.SearchQueryBuilder);

            var searchResult = this.productSearchPipeline.RunBrandSearch(searchParameter);
            // The shared result is checked before its BrandSearchResult is read and copied over.
            PipelineHelper.VerifyResults(searchResult);

            result.BrandSearchResult = searchResult.BrandSearchResult;

            return result;
        }
    }
}
