/*
 * Serves the current website's address field settings over HTTP GET. The action hands a mapper and
 * a service call to the shared ExecuteAsync helper, and the mapper turns the service's address
 * field collection result into an AddressFieldCollectionModel.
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
    
    [Route("api/v1/websites/current/addressfields")]
    public class AddressFieldsV1Controller : BaseApiController
    {
        /// <summary>
        /// Converts between the HTTP request and response and the service's address field
        /// collection parameter and result.
        /// </summary>
        private readonly IGetAddressFieldCollectionMapper _getAddressFieldCollectionMapper;
        /// <summary>
        /// Supplies GetAddressFieldCollection, which the action calls through ExecuteAsync.
        /// </summary>
        private readonly IWebsiteService _websiteService;

        public AddressFieldsV1Controller(
            ICookieManager cookieManager,
            IGetAddressFieldCollectionMapper getAddressFieldCollectionMapper,
            IWebsiteService websiteService)
            : base(cookieManager)
        {
            _getAddressFieldCollectionMapper = getAddressFieldCollectionMapper;
            _websiteService = websiteService;
        }

        /// <summary>
        ///     You can get collection of address fields resource. From the current website.
        /// </summary>
        /// <remarks>
        ///     **Example request:**
        ///     GET http://{hostname}/api/v1/websites/current/addressfields
        /// </remarks>
        /// <returns>The specified address fields.</returns>
        [HttpGet]
        [Route("", Name = "AddressFieldsV1")]
        [ResponseType(typeof(AddressFieldCollectionModel))]
        public Task<IActionResult> GetAsync()
        {
            // The literal "current" matches the fixed route segment, so the route has no website
            // id to read. The lambda takes s from ExecuteAsync and passes it to the service
            // unchanged.
            return this.ExecuteAsync(_getAddressFieldCollectionMapper, s => _websiteService.GetAddressFieldCollection(s), "current");
        }
    }
}
