/*
 * Serves the cart settings endpoint: the request supplies nothing the service needs, and the
 * settings result is copied into the API model along with a link to the settings route.
 */
namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetCartSettingsMapper : IGetCartSettingsMapper, IDependency
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetCartSettingsMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The incoming apiParameter and request are ignored; every call gets a fresh, empty
        /// settings parameter.
        /// </summary>
        public virtual GetSettingsParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new GetSettingsParameter();
        }

        public virtual CartSettingsModel MapResult(GetCartSettingsResult serviceResult, HttpRequestMessage request)
        {
            var model = this.ObjectToObjectMapper.Map<GetCartSettingsResult, CartSettingsModel>(serviceResult);
            // The settings route takes no values, so null is passed for them.
            model.Uri = this.UrlHelper.Link("CartSettingsV1", null, request);

            return model;
        }
    }
}
