/*
 * Result of removing a quote, carrying a GetQuoteResult.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Rfq.Services.Results
{
    public class RemoveQuoteResult : ResultBase
    {
        public GetQuoteResult GetQuoteResult { get; set; }
    }
}
