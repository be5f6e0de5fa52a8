/*
 * Lists the current website's currencies or returns one currency by id. Each action pairs a
 * dedicated mapper with a website service call and runs them through the shared ExecuteAsync
 * helper. The list action passes the literal "current", and the single-item action passes the
 * currency id from the URL. The results are shaped as CurrencyCollectionModel or CurrencyModel.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http.Description;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Websites.Services;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;
    using Microsoft.AspNetCore.Mvc;

    [Route("api/v1/websites/current/currencies")]
    public class CurrenciesV1Controller : BaseApiController
    {
        /// <summary>
        /// Supplies GetCurrencyCollection and GetCurrency, which the actions reach through
        /// ExecuteAsync.
        /// </summary>
        private readonly IWebsiteService _websiteService;
        /// <summary>
        /// Used only for the list endpoint, to map the collection request and response.
        /// </summary>
        private readonly IGetCurrencyCollectionMapper _getCurrencyCollectionMapper;
        /// <summary>
        /// Used only for the single-currency endpoint.
        /// </summary>
        private readonly IGetCurrencyMapper _getCurrencyMapper;

        public CurrenciesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetCurrencyCollectionMapper getCurrencyCollectionMapper,
            IGetCurrencyMapper getCurrencyMapper)
            : base(cookieManager)
        {
            _websiteService = websiteService;
            _getCurrencyCollectionMapper = getCurrencyCollectionMapper;
            _getCurrencyMapper = getCurrencyMapper;
        }

        /// <summary>Gets a collection of currencies.</summary>
        /// <remarks>
        ///     **Example Request:**
        ///     GET http://{hostname}/api/v1/websites/current/currencies
        /// </remarks>
        /// <returns>The specified currencies.</returns>
        [Route("", Name = "CurrenciesV1")]
        [ResponseType(typeof(CurrencyCollectionModel))]
        [HttpGet]
        public Task<IActionResult> GetCollectionAsync()
        {
            // "current" stands in for the website, because the route is fixed to the current site.
            // s comes from ExecuteAsync and goes to the service untouched.
            return this.ExecuteAsync(_getCurrencyCollectionMapper, s => _websiteService.GetCurrencyCollection(s), "current");
        }

        /// <summary>Gets the specified currency.</summary>
        /// <remarks>
        ///     **Example Request:**
        ///     GET http://{hostname}/api/v1/websites/current/currencies/{currencyId}
        /// </remarks>
        /// <param name="currencyId">The id of the currency.</param>
        /// <returns>The specified currency.</returns>
        [Route("{currencyid}", Name = "CurrencyV1")]
        [ResponseType(typeof(CurrencyModel))]
        [HttpGet]
        public Task<IActionResult> GetAsync(string currencyId)
        {
            // Model binding matches the lowercase {currencyid} route token to currencyId without
            // regard to case, and the value goes to ExecuteAsync as it is.
            return this.ExecuteAsync(_getCurrencyMapper, s => _websiteService.GetCurrency(s), currencyId);
        }
    }
}
