/*
 * Handles the quote statuses QuoteRequested, QuoteProposed and JobAccepted by submitting them
 * through the cart service's UpdateCart, then reloading the quote from the cart that call returns.
 * Any other status passes straight to the next handler untouched; UpdateQuoteHandler writes those
 * statuses directly onto the quote and leaves these three to this handler.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System;

    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuoteStatusHandler")]
    public class UpdateQuoteStatusHandler : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        protected readonly ICartService CartService;
        protected readonly IHandlerFactory HandlerFactory;

        public UpdateQuoteStatusHandler(ICartService cartService, IHandlerFactory handlerFactory)
        {
            this.CartService = cartService;
            this.HandlerFactory = handlerFactory;
        }

        public override int Order => 550;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (parameter.Status.EqualsIgnoreCase("QuoteRequested") || parameter.Status.EqualsIgnoreCase("QuoteProposed") || parameter.Status.EqualsIgnoreCase("JobAccepted"))
            {
                // An empty QuoteId is sent as a null CartId rather than Guid.Empty, and a null job
                // name is sent as an empty string.
                var cartServiceOutput = this.CartService.UpdateCart(new UpdateCartParameter
                {
                    CartId = parameter.QuoteId != Guid.Empty ? (Guid?)parameter.QuoteId : null,
                    Status = parameter.Status,
                    Notes = parameter.Note,
                    UserProfileId = parameter.UserId,
                    IsJobQuote = parameter.IsJobQuote,
                    JobName = parameter.JobName ?? string.Empty
                });

                if (cartServiceOutput.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult<UpdateQuoteResult>(result, cartServiceOutput.SubCode, cartServiceOutput.Message);
                // Reloads by the id of the cart returned from UpdateCart, not by
                // parameter.QuoteId, which may be empty.
                result.QuoteResult = this.HandlerFactory.GetHandler<IHandler<GetQuoteParameter, GetQuoteResult>>().Execute(unitOfWork, new GetQuoteParameter(cartServiceOutput.GetCartResult.Cart.Id), new GetQuoteResult());

                // A failed reload turns result into an error carrying the lookup's own sub code
                // and message.
                if (result.QuoteResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult<UpdateQuoteResult>(result, result.QuoteResult.SubCode, result.QuoteResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
