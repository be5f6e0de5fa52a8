/*
 * Turns a dealer id from the route into a service parameter, and turns a found dealer into its API
 * model with a link back to that dealer.
 */
namespace Jalnotec.Dealers.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dealers.Services.Dtos;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Dealers.Services.Results;
    using Jalnotec.Dealers.WebApi.V1.ApiModels;
    using Jalnotec.Dealers.WebApi.V1.Mappers.Interfaces;

    public class GetDealerMapper : IGetDealerMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetDealerMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// An id that is no Guid finds no dealer.
        /// </summary>
        public virtual GetDealerParameter MapParameter(string dealerId, HttpRequestMessage request)
        {
            // The return value of TryParse is ignored: text that is not a Guid leaves id at its
            // default, and no error is raised here.
            Guid.TryParse(dealerId, out var id);
            return new GetDealerParameter { DealerId = id };
        }

        public virtual DealerModel MapResult(GetDealerResult serviceResult, HttpRequestMessage request)
        {
            var model = this.ObjectToObjectMapper.Map<DealerDto, DealerModel>(serviceResult.Dealer);
            // The link is built after mapping because it uses the mapped Id as the dealerId route
            // value.
            model.Uri = this.UrlHelper.Link("DealerV1", new { dealerId = model.Id }, request);
            return model;
        }
    }
}
