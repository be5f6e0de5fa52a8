/*
 * Applies simple edits to a quote whose requested status is not QuoteRequested, QuoteProposed or
 * JobAccepted. Those three are left to UpdateStatus, which acts on exactly that set. This handler
 * loads the quote into result.GetQuoteResult, which later handlers read. It fails if the load
 * returns an unsuccessful code or no cart.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;
    using Jalnotec.Rfq.WebsiteFramework;

    [DependencyName(nameof(UpdateQuote))]
    public sealed class UpdateQuote : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly IQuoteService quoteService;

        public UpdateQuote(IQuoteService quoteService)
        {
            this.quoteService = quoteService;
        }

        public override int Order => 500;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (parameter.Status.EqualsIgnoreCase("QuoteRequested")
                || parameter.Status.EqualsIgnoreCase("QuoteProposed")
                || parameter.Status.EqualsIgnoreCase("JobAccepted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.GetQuoteResult = quoteService.GetQuote(new GetQuoteParameter(parameter.QuoteId));
            if (result.GetQuoteResult.ResultCode != ResultCode.Success)
            {
                // The quote service's own sub code and message are passed back unchanged.
                return this.CreateErrorServiceResult<UpdateQuoteResult>(result, result.GetQuoteResult.SubCode, result.GetQuoteResult.Message);
            }

            var quote = result.GetQuoteResult.Cart;
            if (quote == null)
            {
                return this.CreateErrorServiceResult<UpdateQuoteResult>(result, RfqSubCode.RfqCartNotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            // Each field changes only when a value is supplied. A blank status or job name keeps
            // the stored value, and IsJobQuote false never resets Type away from "Job".
            quote.Status = !string.IsNullOrWhiteSpace(parameter.Status) ? parameter.Status : quote.Status;
            quote.Type = parameter.IsJobQuote ? "Job" : quote.Type;
            quote.CustomerReference1 = !string.IsNullOrWhiteSpace(parameter.JobName) ? parameter.JobName : quote.CustomerReference1;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
