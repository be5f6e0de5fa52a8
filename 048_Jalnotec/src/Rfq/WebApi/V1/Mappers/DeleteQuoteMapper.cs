/*
 * Turns a quote-deletion request into service input: the id string from the route becomes the
 * RemoveQuoteParameter's QuoteId via ToGuid, while the removal result is not turned into any API
 * model.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    public class DeleteQuoteMapper : IDeleteQuoteMapper, IDependency
    {
        public virtual RemoveQuoteParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new RemoveQuoteParameter
            {
                QuoteId = apiParameter.ToGuid()
            };
        }

        public virtual QuoteModel MapResult(RemoveQuoteResult serviceResult, HttpRequestMessage request)
        {
            // Null for every result, whatever the service returned.
            return null;
        }
    }
}
