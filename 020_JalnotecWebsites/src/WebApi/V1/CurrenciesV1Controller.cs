/*
 * Serves the currency list and single currencies under api/v1/websites/current/currencies. Each
 * action passes its mapper, the matching IWebsiteService method and an API parameter to the base
 * class's ExecuteAsync. The type arguments, in order, are mapper, API parameter, service
 * parameter, service result and returned model.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http.Description;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Websites.Services;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    using System.Web.Http;

    [RoutePrefix("api/v1/websites/current/currencies")]
    public class CurrenciesV1Controller : BaseApiController
    {
        private readonly IGetCurrencyCollectionMapper getCurrencyCollectionMapper;
        private readonly IGetCurrencyMapper getCurrencyMapper;
        private readonly IWebsiteService websiteService;

        /// <summary>
        /// The cookie manager is only forwarded to the base constructor; the other three services
        /// are kept for the actions.
        /// </summary>
        public CurrenciesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetCurrencyCollectionMapper getCurrencyCollectionMapper,
            IGetCurrencyMapper getCurrencyMapper)
            : base(cookieManager)
        {
            this.websiteService = websiteService;
            this.getCurrencyCollectionMapper = getCurrencyCollectionMapper;
            this.getCurrencyMapper = getCurrencyMapper;
        }

        /// <summary>
        /// No request input reaches the list: the API parameter is always the literal "current".
        /// </summary>
        [HttpGet]
        [Route("", Name = "CurrenciesV1")]
        [ResponseType(typeof(CurrencyCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync() => this.ExecuteAsync<
                IGetCurrencyCollectionMapper,
                string,
                GetCurrencyCollectionParameter,
                GetCurrencyCollectionResult,
                CurrencyCollectionModel>(
                this.getCurrencyCollectionMapper,
                this.websiteService.GetCurrencyCollection,
                "current");

        /// <summary>
        /// The {currencyid} route segment binds to currencyId by name, ignoring case, and is handed
        /// on unchanged as the API parameter.
        /// </summary>
        [HttpGet]
        [Route("{currencyid}", Name = "CurrencyV1")]
        [ResponseType(typeof(CurrencyModel))]
        public Task<IHttpActionResult> GetAsync(string currencyId) => this.ExecuteAsync<
            IGetCurrencyMapper,
            string,
            GetCurrencyParameter,
            GetCurrencyResult,
            CurrencyModel>(
            this.getCurrencyMapper,
            this.websiteService.GetCurrency,
            currencyId);
    }
}
