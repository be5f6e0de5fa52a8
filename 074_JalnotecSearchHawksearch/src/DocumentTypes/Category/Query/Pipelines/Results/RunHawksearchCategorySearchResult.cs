/*
 * Carries state between the pipes of a category search: the final result plus the collaborators
 * set up early in the run.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Results
{
    public class RunHawksearchCategorySearchResult : PipeResultBase
    {
        /// <summary>
        /// Only set once the search has run; it is null before that.
        /// </summary>
        public Core.Plugins.Search.CategorySearchResult CategorySearchResult { get; set; }

        public Type IndexType { get; set; }

        public IHawksearchClient SearchClient { get; set; }

        public IHawksearchQueryBuilder SearchQueryBuilder { get; set; }

        public IHawksearchCategoryMapper SearchCategoryMapper { get; set; }
    }
}
