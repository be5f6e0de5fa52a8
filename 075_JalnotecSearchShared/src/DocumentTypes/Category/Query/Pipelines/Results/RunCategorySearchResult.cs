/*
 * Carries the state of one category search run from pipe to pipe. InitializeSearchProperties fills
 * the collaborators, and CombineFilters reads AllFilters and writes CombinedFilter. The remaining
 * members hold paging, settings, query parts, the descriptor, the response and the mapped result.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.SystemSettings;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results
{
    public class RunCategorySearchResult : PipeResultBase
    {
        public int StartRow { get; set; }

        public int PageSize { get; set; }

        public SearchGeneralSettings SearchGeneralSettings { get; set; }

        public FuzzySearchSettings FuzzySearchSettings { get; set; }

        public ISiteContext SiteContext { get; set; }

        public ISearchClient SearchClient { get; set; }

        public ISearchQueryBuilder SearchQueryBuilder { get; set; }

        public SearchQuery CombinedQuery { get; set; }

        public SearchQuery CombinedFilter { get; set; }

        /// <summary>
        /// SearchDescriptor starts as a new, empty descriptor, so pipes can configure it without
        /// first creating one.
        /// </summary>
        public ISearchDescriptor<ISearchCategoryObject> SearchDescriptor { get; set; } = new SearchDescriptor<ISearchCategoryObject>();

        public ISearchResponse<ISearchCategoryObject> SearchResponse { get; set; }

        public List<string> CategorySearchFields { get; set; } = new List<string>();

        public List<string> DisallowedCategories { get; set; } = new List<string>();

        public CategorySearchResult CategorySearchResult { get; set; }

        public ISearchCategoryMapper SearchCategoryMapper { get; set; }

        /// <summary>
        /// AllQueries and AllFilters start as empty lists that pipes append to.
        /// </summary>
        public List<SearchQuery> AllQueries { get; set; } = new List<SearchQuery>();

        /// <summary>
        /// CombineFilters skips null entries here and leaves CombinedFilter null when none remain.
        /// </summary>
        public List<SearchQuery> AllFilters { get; set; } = new List<SearchQuery>();
    }
}
