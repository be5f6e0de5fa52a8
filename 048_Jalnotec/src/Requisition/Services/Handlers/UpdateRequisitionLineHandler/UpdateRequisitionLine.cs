/*
 * Applies a new quantity to one requisition line and keeps its requisition order line in step. The
 * order line's quantity moves by the difference between the old and new quantity of this
 * requisition line. If the order line drops to zero or below, it is removed from the cart.
 * Otherwise it is repriced, and the requisition is reloaded with its lines into the result.
 */
namespace Jalnotec.Requisition.Services.Handlers.UpdateRequisitionLineHandler
{
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Results;

    [DependencyName(nameof(UpdateRequisitionLine))]
    public sealed class UpdateRequisitionLine : HandlerBase<UpdateRequisitionLineParameter, UpdateRequisitionLineResult>
    {
        private IRequisitionService requisitionService;
        private IOrderLineUtilities orderLineUtilities;
        private ICartPipeline cartPipeline;
        private IPricingPipeline pricingPipeline;

        public UpdateRequisitionLine(IRequisitionService requisitionService, IOrderLineUtilities orderLineUtilities, ICartPipeline cartPipeline, IPricingPipeline pricingPipeline)
        {
            this.requisitionService = requisitionService;
            this.orderLineUtilities = orderLineUtilities;
            this.cartPipeline = cartPipeline;
            this.pricingPipeline = pricingPipeline;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override UpdateRequisitionLineResult Execute(IUnitOfWork unitOfWork, UpdateRequisitionLineParameter parameter, UpdateRequisitionLineResult result)
        {
            // Relies on GetRequisitionLine (Order 500) having set result.RequisitionLine; if it is
            // null this line throws.
            OrderLineRequisition requisitonLineToUpdate = result.RequisitionLine;
            OrderLine orderLineToUpdate = requisitonLineToUpdate.OrderLine;
            this.orderLineUtilities.SetQtyOrdered(orderLineToUpdate, orderLineToUpdate.QtyOrdered - requisitonLineToUpdate.QtyOrdered + parameter.QtyOrdered);
            // A zero quantity deletes the link row; the order line has already lost the old
            // quantity in the step above.
            if (parameter.QtyOrdered == 0M)
            {
                unitOfWork.GetRepository<OrderLineRequisition>().Delete(requisitonLineToUpdate);
            }
            else
            {
                requisitonLineToUpdate.QtyOrdered = parameter.QtyOrdered;
            }

            if (orderLineToUpdate.QtyOrdered <= 0M)
            {
                RemoveCartLineResult removeCartLineResult = this.cartPipeline.RemoveCartLine(new RemoveCartLineParameter { Cart = orderLineToUpdate.CustomerOrder, CartLine = orderLineToUpdate });
                if (removeCartLineResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, removeCartLineResult.SubCode, removeCartLineResult.Message);
                }
            }
            else
            {
                // Pricing is limited to this one line through OrderLineId.
                GetCartPricingParameter getCartPricingParameter = new GetCartPricingParameter(orderLineToUpdate.CustomerOrder) { OrderLineId = orderLineToUpdate.Id };
                GetCartPricingResult getCartPricingResult = this.pricingPipeline.GetCartPricing(getCartPricingParameter);
                if (getCartPricingResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);
                }

                // The order line's Id is passed as the requisition id, and the lines are requested
                // as well.
                GetRequisitionResult getReqResult = this.requisitionService.GetRequisition(new GetRequisitionParameter(orderLineToUpdate.Id) { GetRequisitionLines = true });
                if (getReqResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getReqResult.SubCode, getReqResult.Message);
                }

                // Set only on this branch; when the line is removed, GetRequisitionResult keeps
                // whatever it held before.
                result.GetRequisitionResult = getReqResult;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
