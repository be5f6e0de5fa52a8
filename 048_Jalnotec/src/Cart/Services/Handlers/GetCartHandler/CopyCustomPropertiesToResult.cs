/*
 * Copies custom properties from the cart onto the get-cart result through the shared HandlerBase
 * helper, passing null as its third argument, and then always hands off to the next handler.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;

    [DependencyName(nameof(CopyCustomPropertiesToResult))]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetCartParameter, GetCartResult>
    {
        public override int Order => 1600;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            HandlerBase.CopyCustomPropertiesToResult(result.Cart, result, null);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
