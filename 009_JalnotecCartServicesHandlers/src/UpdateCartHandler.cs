/*
 * Updates a cart. It first validates submission rules: a signed-in user is required, and a card is
 * needed when the payment method is a credit card. It then resolves the cart through GetCart with
 * ForModification set, applies an optional order date, and copies the parameter's custom
 * properties onto the cart before the next handler runs.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("UpdateCartHandler")]
    public class UpdateCartHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public UpdateCartHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order => 500;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // A remembered profile is not enough here; submitting needs a signed-in UserProfile.
            if (SiteContext.Current.UserProfile == null && parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return this.CreateErrorServiceResult(result, SubCode.ActionNotAllowed, MessageProvider.Current.SignIn_SessionExpiredOnCheckout);
            }

            if (parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                // With no CreditCard object this condition is true even for PayPal. With a card
                // object, it is true only for a non-PayPal payment that has both a blank card
                // number and no payment profile. The error is raised only when the payment method
                // is a credit card.
                if (parameter.CreditCard == null || (!parameter.IsPayPal && parameter.CreditCard.CardNumber.IsBlank() && parameter.PaymentProfileId.IsBlank()))
                {
                    if (parameter.PaymentMethod != null && parameter.PaymentMethod.IsCreditCard)
                    {
                        return this.CreateErrorServiceResult(result, SubCode.InvalidArgument, "Credit card number is required.");
                    }
                }
            }

            // The cart is loaded only after validation passes, so an invalid request never
            // triggers a GetCart call.
            var getCartResult = this.HandlerFactory.GetHandler<IHandler<GetCartParameter, GetCartResult>>().Execute(unitOfWork, new GetCartParameter
            {
                CartId = parameter.CartId,
                ForModification = true
            }, new GetCartResult());

            result.GetCartResult = getCartResult;
            if (getCartResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            // The order date is overwritten only when one is supplied; otherwise the cart keeps
            // its existing date.
            if (parameter.OrderDate.HasValue)
            {
                result.GetCartResult.Cart.OrderDate = parameter.OrderDate.Value;
            }

            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.GetCartResult.Cart);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
