/*
 * Serves category searches for the ElasticsearchNext indexer: it hands each query to the category
 * search pipeline, checks the outcome and returns the search result the pipes produced. The
 * attribute registers it against the SearchGeneral / SearchIndexerName setting with the value
 * ElasticsearchNext.
 */
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.Utilities;
using Jalnotec.Search.Shared.Index;
using System;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
    public class CategorySearchProviderElasticsearch : ICategorySearchProvider
    {
        protected readonly IElasticsearchCategorySearchPipeline ElasticsearchCategorySearchPipeline;

        public CategorySearchProviderElasticsearch(
            IElasticsearchCategorySearchPipeline elasticsearchCategorySearchPipeline)
        {
            this.ElasticsearchCategorySearchPipeline =
                elasticsearchCategorySearchPipeline;
        }

        public IElasticsearchIndex Index { get; set; }

        /// <summary>
        /// The second argument of the pipeline parameter is fixed at 0, so only the criteria and
        /// the page size vary between calls. With the default, each call asks the pipeline for 10
        /// results.
        /// </summary>
        public CategorySearchResult GetSearchResults(string criteria, int pageSize = 10)
        {
            var runElasticsearchCategorySearchResult =
                this.ElasticsearchCategorySearchPipeline.RunCategorySearch(
                    new RunElasticsearchCategorySearchParameter(criteria, 0, pageSize));

            // The pipeline's result status is verified before its CategorySearchResult is read, so
            // a failed run is not returned as if it were a normal search result.
            PipelineHelper.VerifyResults(runElasticsearchCategorySearchResult);

            return runElasticsearchCategorySearchResult.CategorySearchResult;
        }
    }
}
