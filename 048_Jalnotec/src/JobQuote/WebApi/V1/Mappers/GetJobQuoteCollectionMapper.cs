/*
 * Builds the job quote list response by wrapping a service collection result in a
 * JobQuoteCollectionModel. Each quote is converted by the injected single quote mapper, so lists
 * and single fetches share one shape. The result also carries a self link and paging data.
 */
namespace Jalnotec.JobQuote.WebApi.V1.Mappers
{
    using System.Collections.Generic;
    using System.Net.Http;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.JobQuote.WebApi.V1.ApiModels;
    using Jalnotec.JobQuote.WebApi.V1.Mappers.Interfaces;

    public class GetJobQuoteCollectionMapper : IGetJobQuoteCollectionMapper
    {
        protected readonly IGetJobQuoteMapper GetJobQuoteMapper;

        protected readonly IUrlHelper UrlHelper;

        public GetJobQuoteCollectionMapper(IGetJobQuoteMapper getJobQuoteMapper, IUrlHelper urlHelper)
        {
            this.GetJobQuoteMapper = getJobQuoteMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetJobQuoteCollectionParameter MapParameter(JobQuoteCollectionParameter apiParameter, HttpRequestMessage request)
        {
            // Returns a service parameter with its default values whatever apiParameter holds.
            return new GetJobQuoteCollectionParameter();
        }

        public virtual JobQuoteCollectionModel MapResult(GetJobQuoteCollectionResult serviceResult, HttpRequestMessage request)
        {
            var result = new JobQuoteCollectionModel
            {
                JobQuotes = new List<JobQuoteModel>(),
                Uri = this.UrlHelper.Link("JobQuotesV1", null, request),
                Pagination = new PaginationModel(serviceResult),
            };

            // Quotes are mapped in service order, and an empty result gives an empty list rather
            // than null.
            foreach (var jobQuoteResult in serviceResult.GetJobQuoteResults)
            {
                result.JobQuotes.Add(this.GetJobQuoteMapper.MapResult(jobQuoteResult, request));
            }

            return result;
        }
    }
}
