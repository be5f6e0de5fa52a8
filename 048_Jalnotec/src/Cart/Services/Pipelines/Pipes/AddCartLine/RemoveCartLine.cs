/*
 * Removes the working line from the cart when its quantity is zero or less after SetQtyOrdered
 * (Order 500) has set it. Removal is delegated to the cart pipeline's RemoveCartLine. A failure
 * there becomes this pipeline's error result with the same SubCode and Message.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;

    public sealed class RemoveCartLine : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private readonly ICartPipeline cartPipeline;

        public RemoveCartLine(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public int Order
        {
            get { return 600; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // With no minimum quantity and no rounding change, a line at 3 that receives -3 in
            // adding mode sums to 0 and is removed.
            if (result.CartLine.QtyOrdered > 0)
            {
                return result;
            }

            var removeCartLineResult = this.cartPipeline
                .RemoveCartLine(new RemoveCartLineParameter
                {
                    Cart = parameter.Cart,
                    CartLine = result.CartLine
                });

            if (removeCartLineResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, removeCartLineResult.SubCode, removeCartLineResult.Message);
            }

            return result;
        }
    }
}
