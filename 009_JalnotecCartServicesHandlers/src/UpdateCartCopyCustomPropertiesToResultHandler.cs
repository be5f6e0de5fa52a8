/*
 * Copies the custom properties of the cart held in the nested get-cart result onto the update
 * result, then continues the chain. It needs GetCartResult and its Cart to be set when it runs.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("UpdateCartCopyCustomPropertiesToResultHandler")]
    public class UpdateCartCopyCustomPropertiesToResultHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 2000;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            result.GetCartResult.Cart.CopyCustomPropertiesToResult(result);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
