/*
 * Returns one line of a quote. It checks view access, runs the full GetQuote handler chain for the
 * quote and picks the line whose id matches the request. Errors from the quote chain are passed
 * through with their own sub code and message.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Handlers.Interfaces;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("GetQuoteLineHandler")]
    public class GetQuoteLineHandler : HandlerBase<GetQuoteLineParameter, GetQuoteLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        protected readonly IQuoteHelper QuoteHelper;

        public GetQuoteLineHandler(IHandlerFactory handlerFactory, IQuoteHelper quoteHelper)
        {
            this.HandlerFactory = handlerFactory;
            this.QuoteHelper = quoteHelper;
        }

        public override int Order => 500;

        public override GetQuoteLineResult Execute(IUnitOfWork unitOfWork, GetQuoteLineParameter parameter, GetQuoteLineResult result)
        {
            if (!this.QuoteHelper.CanUserViewQuote(unitOfWork, parameter.QuoteId))
            {
                return this.CreateErrorServiceResult(result, SubCode.AccessDenied, MessageProvider.Current.Rfq_AccessDenied);
            }

            // A fresh GetQuoteResult is used, and GetQuoteHandler repeats the access check; all
            // lines are loaded even though only one is returned.
            var quoteResult = this.HandlerFactory.GetHandler<IHandler<GetQuoteParameter, GetQuoteResult>>().Execute(unitOfWork, new GetQuoteParameter(parameter.QuoteId), new GetQuoteResult());

            if (quoteResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, quoteResult.SubCode, quoteResult.Message);
            }

            // The matching line object itself becomes this handler's result, and its ids are
            // overwritten with the requested ones; no match gives QuoteLineNotFound.
            var quoteLine = quoteResult.QuoteLineResults.FirstOrDefault(c => c.QuoteLineId == parameter.QuoteLineId);
            if (quoteLine != null)
            {
                result = quoteLine;
                result.QuoteId = parameter.QuoteId;
                result.QuoteLineId = parameter.QuoteLineId;
            }
            else
            {
                return this.CreateErrorServiceResult(result, SubCode.QuoteLineNotFound, MessageProvider.Current.Rfq_QuoteLine_NotFound);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
