/*
 * Maps a request to create a quote into an AddQuoteParameter and passes the created quote back
 * through GetQuoteMapper, so a new quote is returned in the same shape as a fetched one.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.Extensions;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    public class PostQuoteMapper : IPostQuoteMapper
    {
        protected readonly IGetQuoteMapper GetQuoteMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PostQuoteMapper(
            IGetQuoteMapper getQuoteMapper,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetQuoteMapper = getQuoteMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual AddQuoteParameter MapParameter(QuoteParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = this.ObjectToObjectMapper.Map<QuoteParameter, AddQuoteParameter>(apiParameter);
            // Runs after the generic mapping, so the mapped QuoteId is replaced by the result of
            // ToCurrentOrGuid on the incoming string.
            serviceParameter.QuoteId = apiParameter.QuoteId.ToCurrentOrGuid();
            return serviceParameter;
        }

        public virtual QuoteModel MapResult(AddQuoteResult serviceResult, HttpRequestMessage request)
        {
            // Passed on without a null check; GetQuoteMapper.MapResult reads its Cart, so a result
            // is expected here.
            return this.GetQuoteMapper.MapResult(serviceResult.GetQuoteResult, request);
        }
    }
}
