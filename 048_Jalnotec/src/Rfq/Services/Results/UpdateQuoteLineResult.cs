/*
 * Result of a quote-line update, holding the line's GetQuoteLineResult and its OrderLine entity.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Rfq.Services.Results
{
    public class UpdateQuoteLineResult : ResultBase
    {
        public GetQuoteLineResult GetQuoteLineResult { get; set; }

        public OrderLine QuoteLine { get; set; }
    }
}
