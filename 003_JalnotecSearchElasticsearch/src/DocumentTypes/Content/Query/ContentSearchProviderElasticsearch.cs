/*
 * Serves content search by running the content search pipeline with the query and page size. It
 * checks the pipeline result, then copies the response total and the pipeline's content results
 * into a ContentSearchResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Elasticsearch")]
    public sealed class ContentSearchProviderElasticsearch : IContentSearchProvider
    {
        private readonly IContentSearchPipeline contentSearchPipeline;

        public ContentSearchProviderElasticsearch(IContentSearchPipeline contentSearchPipeline)
        {
            this.contentSearchPipeline = contentSearchPipeline;
        }

        public ContentSearchResult Search(string query, int pageSize = 10)
        {
            var result = this.contentSearchPipeline.RunContentSearch(new RunContentSearchParameter(query, pageSize));
            // This check must come before SearchResponse is read, because PerformSearch returns an
            // error result without setting SearchResponse when Elasticsearch rejects the search.
            PipelineHelper.VerifyResults(result);

            // Hits is the total of matching documents, while ContentResults holds one entry per
            // distinct url, up to the page size, so the two counts can differ.
            return new ContentSearchResult
            {
                Hits = result.SearchResponse.Total,
                ContentResults = result.ContentSearchResults
            };
        }
    }
}
