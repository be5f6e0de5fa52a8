/*
 * Lists the current website's countries or returns one country by id. Both actions pass a mapper
 * and a website service call to the shared ExecuteAsync helper. The collection route sends the
 * literal "current" as its request value, and the single-item route sends the country id taken
 * from the URL. The mappers turn the service results into CountryCollectionModel or CountryModel
 * responses.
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

    [Route("api/v1/websites/current/countries")]
    public class CountriesV1Controller : BaseApiController
    {
        /// <summary>
        /// Supplies GetCountryCollection and GetCountry, which the two actions call through
        /// ExecuteAsync.
        /// </summary>
        private readonly IWebsiteService _websiteService;
        /// <summary>
        /// Used only by GetCollectionAsync to shape the list response.
        /// </summary>
        private readonly IGetCountryCollectionMapper _getCountryCollectionMapper;
        /// <summary>
        /// Used only by GetAsync to shape the single-country response.
        /// </summary>
        private readonly IGetCountryMapper _getCountryMapper;

        public CountriesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetCountryCollectionMapper getCountryCollectionMapper,
            IGetCountryMapper getCountryMapper)
            : base(cookieManager)
        {
            _websiteService = websiteService;
            _getCountryCollectionMapper = getCountryCollectionMapper;
            _getCountryMapper = getCountryMapper;
        }

        /// <summary>Gets a collection of countries.</summary>
        /// <remarks>
        ///     **Example Request:**
        ///     GET http://{hostname}/api/v1/websites/current/countries
        /// </remarks>
        /// <returns>The specified countries.</returns>
        [Route("", Name = "CountriesV1")]
        [ResponseType(typeof(CountryCollectionModel))]
        [HttpGet]
        public Task<IActionResult> GetCollectionAsync()
        {
            // The route has no id segment, so "current" is passed as the request value. The lambda
            // forwards s to the service as it is.
            return this.ExecuteAsync(_getCountryCollectionMapper, s => _websiteService.GetCountryCollection(s), "current");
        }

        /// <summary>Gets the specified country.</summary>
        /// <remarks>
        ///     **Example Request:**
        ///     GET http://{hostname}/api/v1/websites/current/countries/{countryId}
        /// </remarks>
        /// <param name="countryId">The id of the country.</param>
        /// <returns>The specified country.</returns>
        [Route("{countryid}", Name = "CountryV1")]
        [ResponseType(typeof(CountryModel))]
        [HttpGet]
        public Task<IActionResult> GetAsync(string countryId)
        {
            // The route token is written {countryid} while the parameter is countryId. ASP.NET
            // Core matches route values to parameters without regard to case, so the id still
            // binds and reaches ExecuteAsync unchanged.
            return this.ExecuteAsync(_getCountryMapper, s => _websiteService.GetCountry(s), countryId);
        }
    }
}
