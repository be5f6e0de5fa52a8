/*
 * Result of a quote update: the quote's GetQuoteResult plus a dynamic ExpandoObject model for an
 * email.
 */
using System.Dynamic;
using Jalnotec.Core.Services;

namespace Jalnotec.Rfq.Services.Results
{
    public class UpdateQuoteResult : ResultBase
    {
        public GetQuoteResult GetQuoteResult { get; set; }

        public ExpandoObject EmailModel { get; set; }
    }
}
