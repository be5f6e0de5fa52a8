/*
 * API response for the quote list, holding the quote models and the pagination details. The
 * profile fills it from GetJobQuoteCollectionResult.
 */
namespace Jalnotec.JobQuote.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class JobQuoteCollectionModel : BaseModel
    {
        public IList<JobQuoteModel> JobQuotes { get; set; }

        public PaginationModel Pagination { get; set; }
    }
}
