/*
 * Applies status, job type and job name changes to an existing quote for requested statuses other
 * than QuoteRequested, QuoteProposed and JobAccepted; UpdateStatus handles those three through the
 * cart service instead. It loads the quote into result.GetQuoteResult, where later handlers such
 * as AddMessage and CalculatePrices read the cart.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuote")]
    public sealed class UpdateQuote : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly IQuoteService quoteService;

        public UpdateQuote(IQuoteService quoteService)
        {
            this.quoteService = quoteService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (parameter.Status.EqualsIgnoreCase("QuoteRequested") ||
                    parameter.Status.EqualsIgnoreCase("QuoteProposed") ||
                    parameter.Status.EqualsIgnoreCase("JobAccepted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.GetQuoteResult = this.quoteService.GetQuote(new GetQuoteParameter(parameter.QuoteId));

            // A failed lookup ends the chain and passes on the quote service's own sub-code and
            // message.
            if (result.GetQuoteResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, result.GetQuoteResult.SubCode, result.GetQuoteResult.Message);
            }

            var quote = result.GetQuoteResult.Cart;
            if (quote == null)
            {
                return CreateErrorServiceResult(result, SubCode.RfqServiceQuoteNotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            // Blank inputs keep the stored values, so a blank status leaves the quote's status
            // unchanged. IsJobQuote can set the type to Job, but false never changes it back.
            quote.Status = !parameter.Status.IsBlank() ? parameter.Status : quote.Status;
            quote.Type = parameter.IsJobQuote ? "Job" : quote.Type;
            quote.CustomerReference1 = !parameter.JobName.IsBlank() ? parameter.JobName : quote.CustomerReference1;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
