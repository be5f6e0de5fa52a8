/*
 * Answers category searches through a pipeline: GetSearchResults wraps the criteria and page size
 * in a RunCategorySearchParameter, and the injected ICategorySearchPipeline runs it.
 * PipelineHelper.VerifyResults checks the pipeline result before its CategorySearchResult is
 * returned. The Index property is settable but this code does not read it.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query
{
    /// <summary>
    /// Ties this implementation to the SearchGeneral / SearchProviderName setting with the value
    /// Elasticsearch.
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Elasticsearch")]
    public class CategorySearchProviderElasticsearch : ICategorySearchProvider
    {
        protected readonly ICategorySearchPipeline CategorySearchPipeline;

        public CategorySearchProviderElasticsearch(ICategorySearchPipeline categorySearchPipeline)
        {
            this.CategorySearchPipeline = categorySearchPipeline;
        }

        public IElasticsearchIndex Index { get; set; }

        /// <summary> Gets search results. </summary>
        /// <param name="criteria">The search term.</param>
        /// <param name="pageSize">Number of results to return.</param>
        /// <returns>The search results.</returns>
        public CategorySearchResult GetSearchResults(string criteria, int pageSize = 10)
        {
            // The second argument is always 0 here, so callers can set only the criteria and
            // pageSize, which defaults to 10.
            var pipelineResult = CategorySearchPipeline.RunCategorySearch(
                new RunCategorySearchParameter(criteria, 0, pageSize));
            PipelineHelper.VerifyResults(pipelineResult);
            
            return pipelineResult.CategorySearchResult;
        }
    }
}
