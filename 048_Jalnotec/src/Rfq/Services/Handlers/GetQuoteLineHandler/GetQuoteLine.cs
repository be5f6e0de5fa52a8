/*
 * Returns one quote line by loading the whole quote through the quote service and picking the line
 * whose id matches, then passing that line on as the result with the quote id filled in.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.GetQuoteLineHandler
{
    [DependencyName("GetQuoteLine")]
    public sealed class GetQuoteLine : HandlerBase<GetQuoteLineParameter, GetQuoteLineResult>
    {
        public override int Order => 500;

        private IQuoteService quoteService;

        public GetQuoteLine(IQuoteService quoteService)
        {
            this.quoteService = quoteService;
        }

        public override GetQuoteLineResult Execute(IUnitOfWork unitOfWork, GetQuoteLineParameter parameter, GetQuoteLineResult result)
        {
            // Errors from loading the quote are passed through with their own sub code and
            // message.
            var getQuoteResult = this.quoteService.GetQuote(new GetQuoteParameter(parameter.QuoteId));
            if (getQuoteResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getQuoteResult.SubCode, getQuoteResult.Message);
            }

            // Line ids are matched exactly, and if two lines shared an id the first would win. The
            // found line object itself becomes the result, replacing the incoming one, so QuoteId
            // is set on it here from the parameter.
            var quoteLineResult =
                getQuoteResult.QuoteLineResults.FirstOrDefault(c => c.QuoteLineId == parameter.QuoteLineId);
            if (quoteLineResult != null)
            {
                result = quoteLineResult;
                result.QuoteId = parameter.QuoteId;
            }
            else
            {
                // A quote that loads but lacks the requested line gets its own not-found sub code,
                // distinct from quote-level errors.
                return this.CreateErrorServiceResult(result, SubCode.RfqServiceQuoteLineNotFound, MessageProvider.Current.Rfq_QuoteLine_NotFound);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
