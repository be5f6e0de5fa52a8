/*
 * Acts as one step of the update-cart-line handler chain: it asks the cart pipeline to recompute
 * VAT rates for the cart line already held in the result, then passes control to the next handler.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;

namespace Jalnotec.CartTests.Services.Handlers.UpdateCartLineHandler
{
    [DependencyName("UpdateVatRate")]
    public sealed class UpdateVatRate : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        private readonly ICartPipeline cartPipeline;

        public UpdateVatRate(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 650;

        public override UpdateCartLineResult Execute(
          IUnitOfWork unitOfWork,
          UpdateCartLineParameter parameter,
          UpdateCartLineResult result)
        {
            // The line is read from result.GetCartLineResult, so a handler placed earlier by Order
            // must have set it; its CustomerOrder goes in as the cart so the pipeline gets both.
            OrderLine cartLine = result.GetCartLineResult.CartLine;
            this.cartPipeline.UpdateCartLineVatRates(new UpdateCartLineVatRatesParameter()
            {
                Cart = cartLine.CustomerOrder,
                CartLine = cartLine
            });
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
