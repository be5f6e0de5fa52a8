/*
 * Handles a request for status "Cart" on a cart still in "PendingPaymentValidation". It sets the
 * cart's status back to "Cart" and returns result without calling NextHandler, so no handler
 * chained after it runs for that request.
 */
namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("SetStatusBackToCart")]
    public sealed class SetStatusBackToCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 550;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // Both comparisons are exact and case-sensitive, unlike the EqualsIgnoreCase checks
            // elsewhere. Example: a requested Status of "cart" does not match, and the chain
            // continues normally.
            if (parameter.Status != "Cart" || result.GetCartResult.Cart.Status != "PendingPaymentValidation")
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only the in-memory entity's Status is changed. Nothing in this handler saves it.
            result.GetCartResult.Cart.Status = "Cart";
            return result;
        }
    }
}
