/*
 * Result of adding a quote, wrapping that quote's GetQuoteResult.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Rfq.Services.Results
{
    public class AddQuoteResult : ResultBase
    {
        public GetQuoteResult GetQuoteResult { get; set; }
    }
}
