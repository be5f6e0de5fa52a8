/*
 * Serves content searches for the ElasticsearchNext indexer. It passes the query text and page
 * size to the content search pipeline and repackages the pipeline's result. The pipes fill that
 * result, and this provider reads only the response total and the mapped content DTOs from it.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Results;

    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
    public sealed class ContentSearchProviderElasticsearch : IContentSearchProvider
    {
        private readonly IElasticsearchContentSearchPipeline elasticsearchContentSearchPipeline;

        public ContentSearchProviderElasticsearch(IElasticsearchContentSearchPipeline elasticsearchContentSearchPipeline)
        {
            this.elasticsearchContentSearchPipeline = elasticsearchContentSearchPipeline;
        }

        public ContentSearchResult Search(string query, int pageSize = 10)
        {
            var parameter = new RunElasticsearchContentSearchParameter(query, pageSize);

            var result = this.elasticsearchContentSearchPipeline.RunContentSearch(parameter);
            // This check runs before SearchResponse is read below, and a pipe must have set
            // SearchResponse by then.
            PipelineHelper.VerifyResults(result);

            // Total is cast to long for Hits. ContentResults is the pipeline's list as it stands,
            // which is empty unless a pipe assigns it.
            var contentSearchResult = new ContentSearchResult
                         {
                             Hits = (long)result.SearchResponse.Total,
                             ContentResults = result.ContentSearchResults
                         };

            return contentSearchResult;
        }
    }
}
