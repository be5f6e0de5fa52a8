/*
 * Maps the version 1 quote settings endpoint: the request carries nothing the service needs, and
 * the settings result is copied to a QuoteSettingsModel with a self link.
 */
using System.Net.Http;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Core.Services;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    using Jalnotec.Core.Interfaces.Dependency;

    public class GetQuoteSettingsMapper : IGetQuoteSettingsMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetQuoteSettingsMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetSettingsParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            // Both arguments are ignored and a fresh, empty parameter is returned on each call.
            return new GetSettingsParameter();
        }

        public virtual QuoteSettingsModel MapResult(GetQuoteSettingsResult serviceResult, HttpRequestMessage request)
        {
            QuoteSettingsModel apiModel = this.ObjectToObjectMapper.Map<GetQuoteSettingsResult, QuoteSettingsModel>(serviceResult);
            // QuoteSettingsV1 is given no route values, so null is passed and the link does not
            // depend on the result.
            apiModel.Uri = this.UrlHelper.Link("QuoteSettingsV1", null, request);
            return apiModel;
        }
    }
}
