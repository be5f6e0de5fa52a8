/*
 * Serves category searches by running the Hawksearch category search pipeline with the caller's
 * criteria. Each call starts at offset 0 and uses the requested page size. The results are checked
 * before the CategorySearchResult filled in by the pipeline is returned.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query
{
    /// <summary>
    /// The attribute ties this provider to the system setting SearchGeneral/SearchProviderName with
    /// the value "Hawksearch".
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    public sealed class CategorySearchProviderHawksearch : ICategorySearchProvider, IThirdPartyCategorySearchProvider
    {
        private readonly IHawksearchCategorySearchPipeline hawksearchCategorySearchPipeline;

        public CategorySearchProviderHawksearch(
            IHawksearchCategorySearchPipeline hawksearchCategorySearchPipeline)
        {
            this.hawksearchCategorySearchPipeline = hawksearchCategorySearchPipeline;
        }

        public IHawksearchIndex Index { get; set; }

        /// <summary>
        /// The search always starts at offset 0, so only the first pageSize hits are asked for. For
        /// example, pageSize = 10 requests hits 0 to 9.
        /// </summary>
        public CategorySearchResult GetSearchResults(string criteria, int pageSize = 10)
        {
            var searchResult = hawksearchCategorySearchPipeline.RunCategorySearch(
                new RunHawksearchCategorySearchParameter(
                    criteria,
                    0,
                    pageSize
                )
            );
            
            // The pipeline result is checked before CategorySearchResult is read, so a failed run
            // is handled before its output is used.
            PipelineHelper.VerifyResults(searchResult);
            
            return searchResult.CategorySearchResult;
        }
    }
}
