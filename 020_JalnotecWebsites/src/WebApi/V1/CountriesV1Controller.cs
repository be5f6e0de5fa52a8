/*
 * Serves the country list and single countries under api/v1/websites/current/countries. Both
 * actions pass a mapper, a website service method and an API parameter to the base class's
 * ExecuteAsync. Its type arguments pair the string parameter with the service parameter type, and
 * the service result with the API model.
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

    [RoutePrefix("api/v1/websites/current/countries")]
    public class CountriesV1Controller : BaseApiController
    {
        private readonly IGetCountryCollectionMapper getCountryCollectionMapper;
        private readonly IGetCountryMapper getCountryMapper;
        private readonly IWebsiteService websiteService;

        public CountriesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetCountryCollectionMapper getCountryCollectionMapper,
            IGetCountryMapper getCountryMapper)
            : base(cookieManager)
        {
            this.websiteService = websiteService;
            this.getCountryCollectionMapper = getCountryCollectionMapper;
            this.getCountryMapper = getCountryMapper;
        }

        /// <summary>
        /// The list takes no input from the request; the literal "current" is passed as the API
        /// parameter for the mapper to interpret.
        /// </summary>
        [HttpGet]
        [Route("", Name = "CountriesV1")]
        [ResponseType(typeof(CountryCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync() => this.ExecuteAsync<
                IGetCountryCollectionMapper,
                string,
                GetCountryCollectionParameter,
                GetCountryCollectionResult,
                CountryCollectionModel>(
                this.getCountryCollectionMapper,
                this.websiteService.GetCountryCollection,
                "current");

        /// <summary>
        /// Web API matches the {countryid} route value to countryId without regard to case, and the
        /// raw segment goes to the mapper unchanged.
        /// </summary>
        [HttpGet]
        [Route("{countryid}", Name = "CountryV1")]
        [ResponseType(typeof(CountryModel))]
        public Task<IHttpActionResult> GetAsync(string countryId) => this.ExecuteAsync<IGetCountryMapper, string, GetCountryParameter,
                GetCountryResult, CountryModel>(
                this.getCountryMapper,
                this.websiteService.GetCountry,
                countryId);
    }
}
