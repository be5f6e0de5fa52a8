/*
 * Moves a quote into QuoteRequested, QuoteProposed or JobAccepted through the cart service, as the
 * counterpart of UpdateQuote, which handles all other statuses. After the cart update it loads the
 * quote into result.GetQuoteResult for the handlers that follow. A failure from either service
 * ends the chain with that service's sub-code and message.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateStatus")]
    public sealed class UpdateStatus : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly ICartService cartService;
        private readonly IQuoteService quoteService;

        public UpdateStatus(ICartService cartService, IQuoteService quoteService)
        {
            this.cartService = cartService;
            this.quoteService = quoteService;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("QuoteRequested") &&
                !parameter.Status.EqualsIgnoreCase("QuoteProposed") &&
                !parameter.Status.EqualsIgnoreCase("JobAccepted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // An empty QuoteId is sent as a null CartId rather than Guid.Empty, and a null JobName
            // is sent as an empty string.
            var cartResult = this.cartService.UpdateCart(
                new UpdateCartParameter
                {
                    CartId = parameter.QuoteId == System.Guid.Empty ? (System.Guid?)null : parameter.QuoteId,
                    Status = parameter.Status,
                    Notes = parameter.Note,
                    UserProfileId = parameter.UserId,
                    IsJobQuote = parameter.IsJobQuote,
                    JobName = parameter.JobName ?? string.Empty,
                });

            if (cartResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
            }

            // The quote is loaded by the id of the cart the cart service returned, not by
            // parameter.QuoteId, which matters when QuoteId was empty.
            result.GetQuoteResult = this.quoteService.GetQuote(new GetQuoteParameter(cartResult.GetCartResult.Cart.Id));

            if (result.GetQuoteResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, result.GetQuoteResult.SubCode, result.GetQuoteResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
