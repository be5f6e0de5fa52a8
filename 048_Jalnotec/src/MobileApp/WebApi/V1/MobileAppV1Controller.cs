/*
 * Exposes the mobile app settings and mobile content web API endpoints. Each action hands
 * ExecuteAsync its mapper, the service method to call and the API parameter. The generic arguments
 * give the mapper, API parameter, service parameter, service result and API model types, in that
 * order. The route names set here are the ones the mappers use to build each response's Uri.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.MobileApp.Services;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.MobileApp.WebApi.V1.ApiModels;
using Jalnotec.MobileApp.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.MobileApp.WebApi.V1
{
    [Route("api/v1/mobileapp")]
    public class MobileAppV1Controller : BaseApiController
    {
        private readonly IGetMobileAppSettingsMapper getMobileAppSettingsMapper;
        private readonly IGetMobileContentMapper getMobileContentMapper;
        private readonly IMobileService mobileService;

        public MobileAppV1Controller(
            ICookieManager cookieManager,
            IGetMobileAppSettingsMapper getMobileAppSettingsMapper,
            IGetMobileContentMapper getMobileContentMapper,
            IMobileService mobileService)
            : base(cookieManager)
        {
            this.getMobileAppSettingsMapper = getMobileAppSettingsMapper;
            this.getMobileContentMapper = getMobileContentMapper;
            this.mobileService = mobileService;
        }

        /// <summary>
        /// The leading ~/ roots this template at the site, so this action is reached at
        /// api/v1/settings/mobileapp.
        /// </summary>
        [Route("~/api/v1/settings/mobileapp", Name = "MobileAppSettingsV1")]
        [ResponseType(typeof(MobileAppSettingsModel))]
        public Task<IHttpActionResult> GetSettingsAsync()
        {
            // The cast throws InvalidCastException if the service does not implement
            // ISettingsService. string.Empty is passed because the mapper ignores the API
            // parameter.
            return ExecuteAsync<IGetMobileAppSettingsMapper, string, GetSettingsParameter, GetMobileAppSettingsResult, MobileAppSettingsModel>(getMobileAppSettingsMapper, ((ISettingsService<GetMobileAppSettingsResult>)mobileService).GetSettings, string.Empty);
        }

        [Route("~/api/v1/mobilecontent/{PageName}", Name = "MobileContentV1")]
        [ResponseType(typeof(MobileContentModel))]
        public Task<IHttpActionResult> GetMobileContentAsync([FromUri] MobileContentParameter mobileContentParameter)
        {
            return ExecuteAsync<IGetMobileContentMapper, MobileContentParameter, Services.Parameters.GetMobileContentParameter, GetMobileContentResult, MobileContentModel>(getMobileContentMapper, mobileService.GetMobileContent, mobileContentParameter);
        }
    }
}
