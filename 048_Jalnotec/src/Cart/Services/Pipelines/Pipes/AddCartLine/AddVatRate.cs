/*
 * Hands the working line and its cart to the cart pipeline's UpdateCartLineVatRates. The returned
 * value is not read, and this pipe's result passes through unchanged.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class AddVatRate : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private readonly ICartPipeline cartPipeline;

        public AddVatRate(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        /// <summary>
        /// 800 is higher than the Order of the pipes that find, create, attach and size the line,
        /// so result.CartLine is already set here.
        /// </summary>
        public int Order
        {
            get { return 800; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            var cartLine = result.CartLine;

            this.cartPipeline.UpdateCartLineVatRates(
                new UpdateCartLineVatRatesParameter
                {
                    Cart = parameter.Cart,
                    CartLine = cartLine
                });

            return result;
        }
    }
}
