/*
 * Seeds the facet search result with the shared objects that later pipes read. The facet
 * processor, index type, search client and query builder come from the parameter, and the general
 * search settings come from the injected dependency. FormProductFilter, FormQuery and the
 * hit-processing pipes read these from the result rather than the parameter, so this pipe carries
 * the lowest Order of those shown.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [Dependency(typeof(IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>), Key = "InitializeSearchProperties", Priority = 1)]
    public sealed class InitializeSearchProperties : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Settings supplied through the constructor and handed on to every result this pipe fills.
        /// </summary>
        private readonly SearchGeneralSettings _searchGeneralSettings;

        public InitializeSearchProperties(SearchGeneralSettings searchGeneralSettings)
        {
            _searchGeneralSettings = searchGeneralSettings;
        }

        /// <summary>
        /// Order 100 runs ahead of every other facet pipe shown, all of which depend on values set
        /// here.
        /// </summary>
        public int Order { get { return 100; } }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // ProcessBrandFirstCharacterHits, ProcessCategoryHits and ProcessGenericHits all call
            // this processor through the result, so it must be set before they run.
            result.ProductSearchFacetProcessor = parameter.ProductSearchFacetProcessor;
            result.SearchGeneralSettings = _searchGeneralSettings;
            result.IndexType = parameter.IndexType;
            result.SearchClient = parameter.SearchClient;
            // FormProductFilter and FormQuery build their queries with this builder.
            result.SearchQueryBuilder = parameter.SearchQueryBuilder;
            return result;
        }
    }
}
