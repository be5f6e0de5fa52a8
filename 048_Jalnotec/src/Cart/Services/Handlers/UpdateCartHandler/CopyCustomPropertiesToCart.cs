/*
 * Copies the update request's custom properties onto the cart entity held in the result, then
 * hands control to the next handler.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("CopyCustomPropertiesToCart")]
    public sealed class CopyCustomPropertiesToCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 600;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // Needs result.GetCartResult to be filled already; GetCart, at Order 500, is the
            // handler that sets it from the loaded cart.
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.GetCartResult.Cart, null);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
