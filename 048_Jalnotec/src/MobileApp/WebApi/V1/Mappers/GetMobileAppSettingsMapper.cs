/*
 * Converts between the web API and the mobile settings service. The request becomes an empty
 * settings parameter, and the service result is copied into MobileAppSettingsModel and given a
 * link to its own route.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.MobileApp.WebApi.V1.ApiModels;
using Jalnotec.MobileApp.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.MobileApp.WebApi.V1.Mappers
{
    public class GetMobileAppSettingsMapper : IGetMobileAppSettingsMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetMobileAppSettingsMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetSettingsParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            // The API parameter and the request are ignored, because the settings lookup takes no
            // input.
            return new GetSettingsParameter();
        }

        public virtual MobileAppSettingsModel MapResult(GetMobileAppSettingsResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = ObjectToObjectMapper.Map<GetMobileAppSettingsResult, MobileAppSettingsModel>(serviceResult);
            // MobileAppSettingsV1 is the route name on the controller's GetSettingsAsync action.
            apiResult.Uri = UrlHelper.Link("MobileAppSettingsV1", null, request);

            return apiResult;
        }
    }
}
