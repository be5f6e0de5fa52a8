/*
 * Maps a PATCH of one quote line: the request body becomes a QuoteLineDto while the quote id is
 * read from route data. The updated line is returned by reusing the line mapper, so it has the
 * same shape as a fetched line.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    public class PatchQuoteLineMapper : IPatchQuoteLineMapper
    {
        protected readonly IGetQuoteLineMapper GetQuoteLineMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PatchQuoteLineMapper(
            IGetQuoteLineMapper getQuoteLineMapper,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetQuoteLineMapper = getQuoteLineMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual UpdateQuoteLineParameter MapParameter(QuoteLineModel apiParameter, HttpRequestMessage request)
        {
            // Despite the variable name, the value is read from the route data key quoteid, not
            // from a header, and is converted with ToGuid below.
            var quoteIdHeaderName = request.GetRouteData().Values["quoteid"].ToString();
            QuoteLineDto quoteLineDto = this.ObjectToObjectMapper.Map<QuoteLineModel, QuoteLineDto>(apiParameter);

            // PricingRfq is copied straight from the body onto the parameter, alongside the mapped
            // DTO.
            return new UpdateQuoteLineParameter
            {
                QuoteId = quoteIdHeaderName.ToGuid(),
                PricingRfq = apiParameter.PricingRfq,
                QuoteLineDto = quoteLineDto
            };
        }

        public virtual QuoteLineModel MapResult(UpdateQuoteLineResult serviceResult, HttpRequestMessage request)
        {
            return this.GetQuoteLineMapper.MapResult(serviceResult.GetQuoteLineResult, request);
        }
    }
}
