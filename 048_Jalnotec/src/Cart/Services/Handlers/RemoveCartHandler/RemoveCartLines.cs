/*
 * Removes every line of the cart by passing each one, together with the cart, to the cart
 * pipeline's RemoveCartLine. Its Order of 750 is below the 800 of RemoveCart, which deletes the
 * cart itself.
 */
namespace Jalnotec.Cart.Services.Handlers.RemoveCartHandler
{
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(RemoveCartLines))]
    public sealed class RemoveCartLines : HandlerBase<RemoveCartParameter, RemoveCartResult>
    {
        private readonly ICartPipeline cartPipeline;

        public RemoveCartLines(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 750;

        public override RemoveCartResult Execute(IUnitOfWork unitOfWork, RemoveCartParameter parameter, RemoveCartResult result)
        {
            // Iterating a copy of OrderLines keeps the loop valid if RemoveCartLine changes the
            // cart's collection. Unlike RemoveCart, this handler makes no Id or status check, so
            // lines of a Void or PunchOut cart are still sent.
            foreach (var cartLine in result.GetCartResult.Cart.OrderLines.ToList())
            {
                var removeCartLineResult = this.cartPipeline.RemoveCartLine(new Pipelines.Parameters.RemoveCartLineParameter { Cart = result.GetCartResult.Cart, CartLine = cartLine });
                // The first failure stops both the loop and the chain, and lines before it have
                // already been passed to RemoveCartLine.
                if (removeCartLineResult.ResultCode != Core.Services.ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, removeCartLineResult.SubCode, removeCartLineResult.Message);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
