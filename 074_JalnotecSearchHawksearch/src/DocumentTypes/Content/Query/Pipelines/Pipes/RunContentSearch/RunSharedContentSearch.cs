/*
 * Bridges the Hawksearch pipeline to the shared content search pipeline. It packs the Hawksearch
 * pieces set by an earlier pipe, together with the query and page size, into the shared parameter.
 * It then copies the shared response and mapped results back onto the Hawksearch result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class RunSharedContentSearch : IPipe<RunHawksearchContentSearchParameter, RunHawksearchContentSearchResult>
    {
        private readonly IContentSearchPipeline contentSearchPipeline;

        public RunSharedContentSearch(IContentSearchPipeline contentSearchPipeline)
        {
            this.contentSearchPipeline = contentSearchPipeline;
        }

        /// <summary>
        /// Runs after the initializer at Order 100 and depends on the values it sets.
        /// </summary>
        public int Order => 200;

        public RunHawksearchContentSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunHawksearchContentSearchParameter parameter,
            RunHawksearchContentSearchResult result)
        {
            // The shared result and parameter types are named by full namespace so they point at
            // the shared pipeline, not the Hawksearch namespaces imported above. The argument
            // order must match the shared parameter's constructor.
            Shared.DocumentTypes.Content.Query.Pipelines.Results.RunContentSearchResult searchResult = 
                this.contentSearchPipeline.RunContentSearch(new Shared.DocumentTypes.Content.Query.Pipelines.Parameters.RunContentSearchParameter(
                    result.IndexType, 
                    result.SearchClient, 
                    result.SearchQueryBuilder, 
                    result.SearchContentMapper, 
                    parameter.Query, 
                    parameter.PageSize));

            // The shared result is passed to VerifyResults before anything is copied from it.
            PipelineHelper.VerifyResults(searchResult);

            // Both values replace what this result held, including the empty-list default of
            // ContentSearchResults.
            result.SearchResponse = searchResult.SearchResponse;
            result.ContentSearchResults = searchResult.ContentSearchResults;

            return result;
        }
    }
}
