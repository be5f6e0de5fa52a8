/*
 * Translates a job quote update in both directions through the injected object mapper, which
 * relies on the maps registered in JobQuoteMapperProfile. The API model becomes an
 * UpdateJobQuoteParameter, and the service result becomes a JobQuoteModel again.
 */
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.JobQuote.Services.Parameters;
using Jalnotec.JobQuote.Services.Results;
using Jalnotec.JobQuote.WebApi.V1.ApiModels;
using Jalnotec.JobQuote.WebApi.V1.Mappers.Interfaces;
using System.Net.Http;
using Jalnotec.Data.Entities;

namespace Jalnotec.JobQuote.WebApi.V1.Mappers
{
    public class PatchJobQuoteMapper : IPatchJobQuoteMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PatchJobQuoteMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual UpdateJobQuoteParameter MapParameter(JobQuoteModel apiParameter, HttpRequestMessage request)
        {
            return this.ObjectToObjectMapper.Map<JobQuoteModel, UpdateJobQuoteParameter>(apiParameter);
        }

        /// <summary>
        /// The response is built from the cart entity in GetCartResult, not from GetJobQuoteResult.
        /// Expiration date and job name therefore come from the CustomerOrder map.
        /// </summary>
        public virtual JobQuoteModel MapResult(UpdateJobQuoteResult serviceResult, HttpRequestMessage request)
        {
            return this.ObjectToObjectMapper.Map<CustomerOrder, JobQuoteModel>(serviceResult.GetCartResult.Cart);
        }
    }
}
