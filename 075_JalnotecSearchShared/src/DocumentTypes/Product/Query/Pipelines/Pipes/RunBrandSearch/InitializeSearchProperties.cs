/*
 * Copies the search client, index type and query builder from the brand-search parameter onto the
 * shared result. It also attaches the injected boost helper and general search settings. Later
 * brand-search pipes then read everything from the result object. Its Order of 100 is below the
 * other brand-search pipes shown, and those pipes read SearchQueryBuilder, SearchClient and
 * SearchGeneralSettings from the result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class InitializeSearchProperties : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        private readonly IBoostHelper boostHelper;
        private readonly SearchGeneralSettings searchGeneralSettings;

        public InitializeSearchProperties(IBoostHelper boostHelper, SearchGeneralSettings searchGeneralSettings)
        {
            this.boostHelper = boostHelper;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        public int Order => 100;

        public RunBrandSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunBrandSearchParameter parameter,
            RunBrandSearchResult result)
        {
            result.IndexType = parameter.IndexType;
            result.SearchClient = parameter.SearchClient;
            result.SearchQueryBuilder = parameter.SearchQueryBuilder;

            // Both fields are readonly and set once in the constructor, so every execution of this
            // instance hands out the same helper and settings objects.
            result.BoostHelper = boostHelper;
            result.SearchGeneralSettings = searchGeneralSettings;

            return result;
        }
    }
}
