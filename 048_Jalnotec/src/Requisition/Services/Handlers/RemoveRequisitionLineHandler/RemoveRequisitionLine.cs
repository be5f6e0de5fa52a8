/*
 * Removes one requisition line and updates the order line it belongs to. The line's quantity is
 * taken off the order line and the line's row is deleted. If the order line then drops to zero or
 * below, it is removed from its cart. Otherwise the cart is repriced for that order line, and the
 * requisition is reloaded with its lines so the result shows the new state.
 */
namespace Jalnotec.Requisition.Services.Handlers.RemoveRequisitionLineHandler
{
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Results;

    [DependencyName(nameof(RemoveRequisitionLine))]
    public sealed class RemoveRequisitionLine : HandlerBase<RemoveRequisitionLineParameter, RemoveRequisitionLineResult>
    {
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly ICartPipeline cartPipeline;
        private readonly IPricingPipeline pricingPipeline;
        private readonly IRequisitionService requisitionService;

        public RemoveRequisitionLine(
            IOrderLineUtilities orderLineUtilities,
            ICartPipeline cartPipeline,
            IPricingPipeline pricingPipeline,
            IRequisitionService requisitionService)
        {
            this.orderLineUtilities = orderLineUtilities;
            this.cartPipeline = cartPipeline;
            this.pricingPipeline = pricingPipeline;
            this.requisitionService = requisitionService;
        }

        public override int Order => 600;

        public override RemoveRequisitionLineResult Execute(IUnitOfWork unitOfWork, RemoveRequisitionLineParameter parameter, RemoveRequisitionLineResult result)
        {
            // result.RequisitionLine and its OrderLine must already be set when this handler runs;
            // both are read without checks.
            var requisitionLine = result.RequisitionLine;
            var orderLine = requisitionLine.OrderLine;
            // Subtracts first so the check below sees the new quantity. For example, 10 ordered
            // with a requisition line of 4 leaves 6 and reprices, while 4 minus 4 leaves 0 and
            // removes the line.
            this.orderLineUtilities.SetQtyOrdered(orderLine, orderLine.QtyOrdered - requisitionLine.QtyOrdered);

            var repository = unitOfWork.GetRepository<Data.Entities.OrderLineRequisition>();
            // The requisition row is deleted whether or not the order line survives.
            repository.Delete(requisitionLine);

            if (orderLine.QtyOrdered <= 0)
            {
                // Both the cart and the line to remove come from the order line itself.
                var removeCartLineResult = this.cartPipeline.RemoveCartLine(new RemoveCartLineParameter
                {
                    Cart = orderLine.CustomerOrder,
                    CartLine = orderLine,
                });

                if (removeCartLineResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, removeCartLineResult.SubCode, removeCartLineResult.Message);
                }
            }
            else
            {
                // Pricing is limited to this order line id within its CustomerOrder.
                var pricingPipelineParameter = new GetCartPricingParameter(orderLine.CustomerOrder)
                {
                    OrderLineId = orderLine.Id,
                };

                var pricingResult = this.pricingPipeline.GetCartPricing(pricingPipelineParameter);

                if (pricingResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, pricingResult.SubCode, pricingResult.Message);
                }

                // Looks the requisition up by the order line id, with its requisition lines, and
                // returns it as GetRequisitionResult. That property is not set when the order line
                // was removed instead.
                var requisitionResult = this.requisitionService.GetRequisition(new GetRequisitionParameter(orderLine.Id)
                {
                    GetRequisitionLines = true,
                });

                if (requisitionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, requisitionResult.SubCode, requisitionResult.Message);
                }

                result.GetRequisitionResult = requisitionResult;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
