/*
 * Copies custom properties from the cart entity onto the update result, then continues the chain.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("CopyCustomPropertiesToResult")]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 3400;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The target is result itself, not GetCartResult, which CreateGetCartResult at Order
            // 3500 may later replace with a reloaded cart.
            HandlerBase.CopyCustomPropertiesToResult(result.GetCartResult.Cart, result, null);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
