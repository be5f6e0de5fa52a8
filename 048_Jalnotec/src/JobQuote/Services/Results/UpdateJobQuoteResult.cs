/*
 * Update outcome holding a cart result and a job quote result. PatchJobQuoteMapper reads only
 * GetCartResult.Cart from it.
 */
using Jalnotec.Core.Services;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.JobQuote.Services.Results
{
    public class UpdateJobQuoteResult : ResultBase
    {
        public GetCartResult GetCartResult { get; set; }

        public GetJobQuoteResult GetJobQuoteResult { get; set; }
    }
}
