/*
 * Maps one currency between the API and the service. The route's string id is converted to a Guid
 * for the service. On the way back, the currency DTO is copied onto a CurrencyModel and given a
 * link built from the CurrencyV1 route.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    public class GetCurrencyMapper : IGetCurrencyMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetCurrencyMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The service gets the converted Guid, not the raw route text.
        /// </summary>
        public virtual GetCurrencyParameter MapParameter(string apiParameter, HttpRequestMessage request) => new GetCurrencyParameter(apiParameter.ToGuid());

        public virtual CurrencyModel MapResult(GetCurrencyResult serviceResult, HttpRequestMessage request)
        {
            // A missing currency returns null instead of an empty model, and no link is built.
            if (serviceResult.CurrencyDto == null)
            {
                return null;
            }

            var apiResult = this.ObjectToObjectMapper.Map<Data.Entities.Dtos.CurrencyDto, CurrencyModel>(serviceResult.CurrencyDto);
            // Runs after mapping because the currencyid route value comes from the mapped model's
            // Id.
            apiResult.Uri = this.UrlHelper.Link("CurrencyV1", new { currencyid = apiResult.Id }, request);

            return apiResult;
        }
    }
}
