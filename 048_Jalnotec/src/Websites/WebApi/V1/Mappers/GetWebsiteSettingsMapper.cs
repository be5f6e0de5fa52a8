/*
 * Maps the website settings API call. The parameter is a new GetSettingsParameter that ignores the
 * request, and the result is copied onto a WebsiteSettingsModel through ObjectToObjectMapper and
 * then given its Uri from the WebsiteSettingsV1 route.
 */
using System.Net.Http;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    public class GetWebsiteSettingsMapper : IGetWebsiteSettingsMapper
    {
        /// <summary>
        /// These fields are private, unlike the protected fields of the sibling mappers, so
        /// subclasses that override MapResult cannot reach them.
        /// </summary>
        private readonly IObjectToObjectMapper objectToObjectMapper;
        private readonly IUrlHelper urlHelper;

        public GetWebsiteSettingsMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.urlHelper = urlHelper;
        }

        public virtual GetSettingsParameter MapParameter(string apiParameter, HttpRequestMessage request) => new();

        public virtual WebsiteSettingsModel MapResult(GetWebsiteSettingsResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = this.objectToObjectMapper.Map<GetWebsiteSettingsResult, WebsiteSettingsModel>(serviceResult);
            apiResult.Uri = this.urlHelper.Link("WebsiteSettingsV1", null, request);

            return apiResult;
        }
    }
}
