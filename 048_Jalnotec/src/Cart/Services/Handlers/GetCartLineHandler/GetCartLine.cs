/*
 * Picks the requested line out of the loaded cart and stores it on the result, or ends the chain
 * with OrderLineNotFound.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetCartLine))]
    public sealed class GetCartLine : HandlerBase<GetCartLineParameter, GetCartLineResult>
    {
        public override int Order => 600;

        public override GetCartLineResult Execute(IUnitOfWork unitOfWork, GetCartLineParameter parameter, GetCartLineResult result)
        {
            // The search covers all of the cart's OrderLines with no status or release filter,
            // unlike the collection query, so a Void line can still be found by Id.
            var cartLine = result.GetCartResult.Cart.OrderLines.FirstOrDefault(o => o.Id.Equals(parameter.CartLineId));
            if (cartLine == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.OrderLineNotFound, MessageProvider.Current.Cart_OrderLineNotFound);
            }

            result.CartLine = cartLine;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
