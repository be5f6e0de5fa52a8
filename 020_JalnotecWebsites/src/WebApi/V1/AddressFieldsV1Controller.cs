/*
 * Serves GET api/v1/websites/current/addressfields by handing a mapper and the website service's
 * GetAddressFieldCollection method to the base class's ExecuteAsync. The five type arguments line
 * up with the mapper's signatures. A string API parameter becomes
 * GetAddressFieldCollectionParameter, and GetAddressFieldCollectionResult becomes
 * AddressFieldCollectionModel.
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

    [RoutePrefix("api/v1/websites/current/addressfields")]
    public class AddressFieldsV1Controller : BaseApiController
    {
        private readonly IGetAddressFieldCollectionMapper getAddressFieldCollectionMapper;
        private readonly IWebsiteService websiteService;

        /// <summary>
        /// Dependencies arrive through the constructor; the cookie manager goes only to the base
        /// class.
        /// </summary>
        public AddressFieldsV1Controller(
            ICookieManager cookieManager,
            IGetAddressFieldCollectionMapper getAddressFieldCollectionMapper,
            IWebsiteService websiteService)
            : base(cookieManager)
        {
            this.getAddressFieldCollectionMapper = getAddressFieldCollectionMapper;
            this.websiteService = websiteService;
        }

        /// <summary>
        /// The API parameter is the literal "current". GetAddressFieldCollectionMapper.MapParameter
        /// ignores it and builds an empty parameter, so with that mapper the value has no effect.
        /// </summary>
        [HttpGet]
        [Route("", Name = "AddressFieldsV1")]
        [ResponseType(typeof(AddressFieldCollectionModel))]
        public Task<IHttpActionResult> GetAsync() => this.ExecuteAsync<
                IGetAddressFieldCollectionMapper,
                string,
                GetAddressFieldCollectionParameter,
                GetAddressFieldCollectionResult,
                AddressFieldCollectionModel>(
                this.getAddressFieldCollectionMapper,
                this.websiteService.GetAddressFieldCollection,
                "current");
    }
}
