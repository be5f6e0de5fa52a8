/*
 * A pipe in the Elasticsearch content search pipeline that hands the search to the shared content
 * search pipeline. It reads the index type, search client, query builder and content mapper that
 * must already be set on the result, and adds the parameter's query and page size. It then copies
 * the shared search's raw response and mapped results back onto the same result object, which it
 * returns for the pipes after it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class RunSharedContentSearch : IPipe<RunElasticsearchContentSearchParameter, RunElasticsearchContentSearchResult>, IMultiInstanceDependency
    {
        private readonly IContentSearchPipeline contentSearchPipeline;

        public RunSharedContentSearch(IContentSearchPipeline contentSearchPipeline)
        {
            this.contentSearchPipeline = contentSearchPipeline;
        }

        public int Order
        {
            get
            {
                // Fixes this pipe's place in the pipe order; the result fields it reads must
                // already be set by the time it runs.
                return 200;
            }
        }

        public RunElasticsearchContentSearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchContentSearchParameter parameter, RunElasticsearchContentSearchResult result)
        {
            var contentSearchResult = this.contentSearchPipeline.RunContentSearch(new RunContentSearchParameter(
                result.IndexType,
                result.SearchClient,
                result.SearchQueryBuilder,
                result.SearchContentMapper,
                parameter.Query,
                parameter.PageSize));
            // The shared result is verified before anything is copied onto this pipeline's result.
            contentSearchResult.VerifyResults();
            result.SearchResponse = contentSearchResult.SearchResponse;
            result.ContentSearchResults = contentSearchResult.ContentSearchResults;
            return result;
        }
    }
}
