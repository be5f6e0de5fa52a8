/*
 * Serves GET api/v1/settings by handing the settings-collection mapper and
 * IWebsiteService.GetSettingsCollection to the base class's ExecuteAsync.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Threading.Tasks;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Websites.Services;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    using System.Web.Http;

    /// <summary>
    /// WebsitesV1Controller's ~/api/v1/settings/website route sits under this same path, one
    /// segment deeper.
    /// </summary>
    [RoutePrefix("api/v1/settings")]
    public class SettingsV1Controller : BaseApiController
    {
        private readonly IGetSettingsCollectionMapper getSettingsCollectionMapper;
        private readonly IWebsiteService websiteService;

        public SettingsV1Controller(
            ICookieManager cookieManager,
            IGetSettingsCollectionMapper getSettingsCollectionMapper,
            IWebsiteService websiteService)
            : base(cookieManager)
        {
            this.getSettingsCollectionMapper = getSettingsCollectionMapper;
            this.websiteService = websiteService;
        }

        /// <summary>
        /// The API parameter is string.Empty, so the mapper gets no input from the request. Unlike
        /// the other actions in these controllers, this one declares no ResponseType, so API
        /// descriptions carry no response type for it.
        /// </summary>
        [HttpGet]
        [Route("", Name = "SettingsV1")]
        public Task<IHttpActionResult> GetAsync() => this.ExecuteAsync<
                IGetSettingsCollectionMapper,
                string,
                GetSettingsCollectionParameter,
                GetSettingsCollectionResult,
                SettingsCollectionModel>(
                this.getSettingsCollectionMapper,
                this.websiteService.GetSettingsCollection,
                string.Empty);
    }
}
