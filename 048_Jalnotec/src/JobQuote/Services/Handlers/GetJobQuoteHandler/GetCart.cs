/*
 * Loads the job quote's underlying cart by id, with its line results, at Order 500. The load fails
 * with NotFound when the cart service does not succeed, returns no cart, or returns a cart whose
 * Type is not "Job". It fails with AccessDenied when the user profile utilities say the current
 * user cannot view it. On success the cart result is stored on the result for later handlers, and
 * the chain continues.
 */
namespace Jalnotec.JobQuote.Services.Handlers.GetJobQuoteHandler
{
    using System;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;

    [DependencyName("GetCart")]
    public sealed class GetCart : HandlerBase<GetJobQuoteParameter, GetJobQuoteResult>
    {
        private readonly ICartService _cartService;
        private readonly IUserProfileUtilities _userProfileUtilities;
        public GetCart(ICartService cartService, IUserProfileUtilities userProfileUtilities)
        {
            this._cartService = cartService;
            this._userProfileUtilities = userProfileUtilities;
        }

        public override int Order => 500;

        public override GetJobQuoteResult Execute(IUnitOfWork unitOfWork, GetJobQuoteParameter parameter, GetJobQuoteResult result)
        {
            // The job quote id is used directly as the cart id. Line results are requested because
            // the result builder maps them into quote lines.
            var cartResult = this._cartService.GetCart(new GetCartParameter
                                                       {
                                                           CartId = parameter.JobQuoteId,
                                                           GetCartLineResults = true
                                                       });

            // A cart of any other type is reported as not found rather than access denied, so an
            // id naming an ordinary cart is treated as unknown.
            if (cartResult.ResultCode != ResultCode.Success || cartResult.Cart == null || cartResult.Cart.Type != "Job")
            {
                return this.CreateErrorServiceResult<GetJobQuoteResult>(result, SubCode.NotFound, MessageProvider.Current.JobQuote_NotFound);
            }

            if (!this._userProfileUtilities.CanViewQuote(cartResult.Cart))
            {
                return this.CreateErrorServiceResult<GetJobQuoteResult>(result, SubCode.AccessDenied, MessageProvider.Current.JobQuote_AccessDenied);
            }

            // Set only after both checks pass. CreateGetJobQuoteResult reads GetCartResult without
            // a null check.
            result.GetCartResult = cartResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
