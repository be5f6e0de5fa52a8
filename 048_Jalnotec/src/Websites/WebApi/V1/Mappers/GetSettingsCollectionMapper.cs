using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    /// <summary>
    /// Turns an incoming request into a settings-query parameter and a service result into an API
    /// model with its own link. MapParameter reads only the auth query value, and MapResult builds
    /// the link through the injected IUrlHelper.
    /// </summary>
    public class GetSettingsCollectionMapper : IGetSettingsCollectionMapper
    {
        protected readonly IUrlHelper UrlHelper;

        public GetSettingsCollectionMapper(IUrlHelper urlHelper)
        {
            this.UrlHelper = urlHelper;
        }

        public virtual GetSettingsCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            var parameter = new GetSettingsCollectionParameter();
            var auth = request.GetQueryString("auth");
            // A missing or non-boolean auth value, such as auth=yes, fails TryParse, so the flag
            // keeps the parameter class's default.
            if (bool.TryParse(auth, out var clientRequestedAuthenticatedSettings))
            { 
                parameter.ClientRequestedAuthenticatedSettings = clientRequestedAuthenticatedSettings;
            }
            return parameter;
        }

        public virtual SettingsCollectionModel MapResult(GetSettingsCollectionResult serviceResult, HttpRequestMessage request)
        {
            // The SettingsV1 link is built with null route values, so nothing from the request's
            // query is added to it.
            return new SettingsCollectionModel
            {
                Uri = this.UrlHelper.Link("SettingsV1", (object) null, request),
                SettingsCollection = serviceResult.SettingsCollection
            };
        }
    }
}
