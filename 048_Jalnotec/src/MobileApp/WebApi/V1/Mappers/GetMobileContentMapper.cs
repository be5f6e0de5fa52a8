/*
 * Converts between the web API and the mobile content service. The API parameter's PageName is
 * copied into the service parameter, and the service result is copied into MobileContentModel and
 * given a link to its route.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.MobileApp.Services.Parameters;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.MobileApp.WebApi.V1.ApiModels;
using Jalnotec.MobileApp.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.MobileApp.WebApi.V1.Mappers
{
    public class GetMobileContentMapper : IGetMobileContentMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetMobileContentMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetMobileContentParameter MapParameter(MobileContentParameter apiParameter, HttpRequestMessage request)
        {
            // apiParameter must not be null, because PageName is read without a check.
            return new GetMobileContentParameter { PageName = apiParameter.PageName };
        }

        public virtual MobileContentModel MapResult(GetMobileContentResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = ObjectToObjectMapper.Map<GetMobileContentResult, MobileContentModel>(serviceResult);
            // MobileContentV1 names the controller's content action; no route values are passed
            // for its PageName segment.
            apiResult.Uri = UrlHelper.Link("MobileContentV1", null, request);

            return apiResult;
        }
    }
}
