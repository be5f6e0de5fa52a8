/*
 * Moves a quote to QuoteRequested, QuoteProposed or JobAccepted through the cart service. This is
 * the exact complement of the statuses UpdateQuote handles. After a successful cart update, it
 * loads the quote by the id the cart service returns and stores it in result.GetQuoteResult for
 * later handlers. Any failure code and message from either call are passed back as this result's
 * error.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using System;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;
    using Jalnotec.Rfq.WebsiteFramework;

    [DependencyName(nameof(UpdateStatus))]
    public sealed class UpdateStatus : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly ICartService cartService;
        private readonly IQuoteService quoteService;

        public UpdateStatus(ICartService cartService, IQuoteService quoteService)
        {
            this.cartService = cartService;
            this.quoteService = quoteService;
        }

        public override int Order => 600;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("QuoteRequested")
                && !parameter.Status.EqualsIgnoreCase("QuoteProposed")
                && !parameter.Status.EqualsIgnoreCase("JobAccepted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            UpdateCartResult updateCart = cartService.UpdateCart(new UpdateCartParameter()
            {
                CartId = parameter.QuoteId == System.Guid.Empty ? (System.Guid?)null : parameter.QuoteId,
                Status = parameter.Status,
                Notes = parameter.Note,
                UserProfileId = parameter.UserId,
                IsJobQuote = parameter.IsJobQuote,
                JobName = parameter.JobName ?? string.Empty
            });

            if (updateCart.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateQuoteResult>(result, updateCart.SubCode, updateCart.Message);
            }

            // The returned cart id is used instead of parameter.QuoteId, because the latter may
            // have been empty.
            result.GetQuoteResult = quoteService.GetQuote(new GetQuoteParameter(updateCart.GetCartResult.Cart.Id));
            if (result.GetQuoteResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateQuoteResult>(result, result.GetQuoteResult.SubCode, result.GetQuoteResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
