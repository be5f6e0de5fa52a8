/*
 * Serves the current website and its settings. Both actions call the base class's ExecuteAsync
 * with a mapper, a service method and an API parameter. The settings action reaches its method
 * through ISettingsService<GetWebsiteSettingsResult> rather than through IWebsiteService directly.
 */
namespace Jalnotec.Websites.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http.Description;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Websites.Services;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    using System.Web.Http;

    [RoutePrefix("api/v1/websites")]
    public class WebsitesV1Controller : BaseApiController
    {
        private readonly IGetWebsiteMapper getWebsiteMapper;
        private readonly IWebsiteService websiteService;
        private readonly IGetWebsiteSettingsMapper getWebsiteSettingsMapper;

        public WebsitesV1Controller(
            ICookieManager cookieManager,
            IWebsiteService websiteService,
            IGetWebsiteMapper getWebsiteMapper,
            IGetWebsiteSettingsMapper getWebsiteSettingsMapper)
            : base(cookieManager)
        {
            this.websiteService = websiteService;
            this.getWebsiteMapper = getWebsiteMapper;
            this.getWebsiteSettingsMapper = getWebsiteSettingsMapper;
        }

        /// <summary>
        /// The API parameter is the fixed string "current", not a value taken from the request.
        /// </summary>
        [HttpGet]
        [Route("current", Name = "WebsiteV1")]
        [ResponseType(typeof(WebsiteModel))]
        public Task<IHttpActionResult> GetAsync() => this.ExecuteAsync<
                IGetWebsiteMapper,
                string,
                GetWebsiteParameter,
                GetWebsiteResult,
                WebsiteModel>(
                this.getWebsiteMapper,
                this.websiteService.GetWebsite,
                "current");

        /// <summary>
        /// The leading ~ overrides the api/v1/websites prefix, so this action answers at
        /// api/v1/settings/website, beside SettingsV1Controller's route. The injected
        /// IWebsiteService instance must also implement
        /// ISettingsService&lt;GetWebsiteSettingsResult&gt;. If it does not, the explicit cast
        /// throws InvalidCastException each time the action runs. The cast also reaches a
        /// GetSettings that is implemented explicitly. The API parameter is string.Empty.
        /// </summary>
        [HttpGet]
        [Route("~/api/v1/settings/website", Name = "WebsiteSettingsV1")]
        [ResponseType(typeof(WebsiteSettingsModel))]
        public Task<IHttpActionResult> GetSettingsAsync() => this.ExecuteAsync<
                IGetWebsiteSettingsMapper,
                string,
                GetSettingsParameter,
                GetWebsiteSettingsResult,
                WebsiteSettingsModel>(
                this.getWebsiteSettingsMapper,
                ((ISettingsService<GetWebsiteSettingsResult>)this.websiteService).GetSettings,
                string.Empty);
    }
}
