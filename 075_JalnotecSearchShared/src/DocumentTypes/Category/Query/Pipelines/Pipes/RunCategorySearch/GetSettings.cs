/*
 * Puts the injected general and fuzzy search settings on the result, so later pipes read them from
 * there. FormFuzzySearchQuery checks the fuzzy flag and PerformSearch checks whether to log
 * queries.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Shared.SystemSettings;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Get the required settings.
    /// </summary>
    public sealed class GetSettings : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        private readonly SearchGeneralSettings _searchGeneralSettings;
        private readonly FuzzySearchSettings _fuzzySearchSettings;

        public GetSettings(SearchGeneralSettings searchGeneralSettings, FuzzySearchSettings fuzzySearchSettings)
        {
            _searchGeneralSettings = searchGeneralSettings;
            _fuzzySearchSettings = fuzzySearchSettings;
        }

        public int Order => 200;

        /// <summary>
        /// Both later readers take these values from the result, so this pipe must come before
        /// them; its Order of 200 is the lowest among these pipes.
        /// </summary>
        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            result.SearchGeneralSettings = _searchGeneralSettings;
            result.FuzzySearchSettings = _fuzzySearchSettings;

            return result;
        }
    }
}
