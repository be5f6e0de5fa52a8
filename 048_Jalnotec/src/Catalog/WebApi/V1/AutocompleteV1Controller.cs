/*
 * Exposes a GET endpoint at api/v1/autocomplete that binds its input from the query string and
 * passes it to the base controller's ExecuteAsync. ExecuteAsync also receives the injected mapper
 * and the search service's GetAutocomplete method. No search runs in this class. The five type
 * arguments follow the order TMapper, TApiParameter, TServiceParameter, TServiceResult,
 * TApiResult, as in the base Execute signature.
 */
namespace Jalnotec.Catalog.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;

    [RoutePrefix("api/v1/autocomplete")]
    public class AutocompleteV1Controller : BaseApiController
    {
        protected readonly IGetAutocompleteResultsMapper GetAutocompleteResultsMapper;
        protected readonly ISearchService SearchService;

        public AutocompleteV1Controller(ICookieManager cookieManager, ISearchService searchService, IGetAutocompleteResultsMapper getAutocompleteResultsMapper)
            : base(cookieManager)
        {
            this.GetAutocompleteResultsMapper = getAutocompleteResultsMapper;
            this.SearchService = searchService;
        }

        [HttpGet]
        [Route("", Name = "AutocompleteV1")]
        [ResponseType(typeof(AutocompleteModel))]
        public Task<IHttpActionResult> GetAsync([FromUri] AutocompleteParameter autocompleteParameter)
        {
            // GetAutocomplete is passed as a delegate, not called here, so the search happens only
            // when ExecuteAsync invokes it.
            return this.ExecuteAsync<IGetAutocompleteResultsMapper, AutocompleteParameter, GetAutocompleteParameter, GetAutocompleteResult, AutocompleteModel>(this.GetAutocompleteResultsMapper, this.SearchService.GetAutocomplete, autocompleteParameter);
        }
    }
}
