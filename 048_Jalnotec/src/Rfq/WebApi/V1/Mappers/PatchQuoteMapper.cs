/*
 * Maps a PATCH of a quote: the body is copied onto a new UpdateQuoteParameter, and the response
 * reuses GetQuoteMapper, so a patched quote looks like a fetched one.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    public class PatchQuoteMapper : IPatchQuoteMapper
    {
        protected readonly IGetQuoteMapper GetQuoteMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PatchQuoteMapper(
            IGetQuoteMapper getQuoteMapper,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetQuoteMapper = getQuoteMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual UpdateQuoteParameter MapParameter(QuoteParameter apiParameter, HttpRequestMessage request)
        {
            UpdateQuoteParameter serviceParameter = new UpdateQuoteParameter();
            // Maps onto an instance created here rather than letting the mapper create one, so
            // properties the mapping skips keep UpdateQuoteParameter's defaults.
            this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);
            return serviceParameter;
        }

        public virtual QuoteModel MapResult(UpdateQuoteResult serviceResult, HttpRequestMessage request)
        {
            // A missing GetQuoteResult yields a null model instead of a mapped one, so callers
            // must handle a null response.
            return serviceResult.GetQuoteResult != null
                    ? this.GetQuoteMapper.MapResult(serviceResult.GetQuoteResult, request)
                    : null;
        }
    }
}
