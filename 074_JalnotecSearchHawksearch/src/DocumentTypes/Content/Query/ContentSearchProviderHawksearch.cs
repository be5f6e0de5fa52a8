/*
 * Answers content searches by running the Hawksearch content pipeline, then copies its response
 * total and mapped results into a ContentSearchResult.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    public sealed class ContentSearchProviderHawksearch : IThirdPartyContentSearchProvider
    {
        private readonly IHawksearchContentSearchPipeline hawksearchContentSearchPipeline;

        public ContentSearchProviderHawksearch(IHawksearchContentSearchPipeline hawksearchContentSearchPipeline)
        {
            this.hawksearchContentSearchPipeline = hawksearchContentSearchPipeline;
        }

        /// <summary>
        /// pageSize defaults to 10 and is not checked, so zero or negative values reach the pipes
        /// as given.
        /// </summary>
        public ContentSearchResult Search(
            string query,
            int pageSize = 10)
        {
            RunHawksearchContentSearchResult searchResult = 
                this.hawksearchContentSearchPipeline.RunContentSearch(new RunHawksearchContentSearchParameter(query, pageSize));

            // The result goes through PipelineHelper.VerifyResults before any of its fields are
            // read.
            PipelineHelper.VerifyResults(searchResult);

            // Hits is the response total, not the length of ContentResults. With 40 matches and a
            // page size of 10, Hits can read 40 while only one page of results comes back.
            return new ContentSearchResult
            {
                Hits = searchResult.SearchResponse.Total,
                ContentResults = searchResult.ContentSearchResults
            };
        }
    }
}
