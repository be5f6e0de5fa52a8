/*
 * Runs as a step in the add-cart-line handler chain. When the line being added comes from a
 * requisition, it loads the requisition order and line, writes a note naming who requested it and
 * the total quantity, then removes the line from the requisition draft order. Lines without a
 * requisition id pass straight to the next handler, and any failed lookup or removal ends the
 * chain with an error result.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Requisition.Services.Pipelines;
using Jalnotec.Requisition.Services.Pipelines.Parameters;
using Jalnotec.Requisition.Services.Pipelines.Results;
using System.Collections.Generic;
using System.Linq;
using AddCartLineParameter = Jalnotec.Cart.Services.Parameters.AddCartLineParameter;
using AddCartLineResult = Jalnotec.Cart.Services.Results.AddCartLineResult;
using RemoveCartLineParameter = Jalnotec.Cart.Services.Pipelines.Parameters.RemoveCartLineParameter;

namespace Jalnotec.Requisition.Services.Handlers.AddCartLineRequisitionHandler
{
    [DependencyName("AddCartLineRequisition")]
    public sealed class AddCartLineRequisition : HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        private readonly IRequisitionPipeline requisitionPipeline;
        private readonly ICartPipeline cartPipeline;

        public AddCartLineRequisition(IRequisitionPipeline requisitionPipeline, ICartPipeline cartPipeline)
        {
            this.requisitionPipeline = requisitionPipeline;
            this.cartPipeline = cartPipeline;
        }

        /// <summary>
        /// Position of this handler in the chain relative to the other AddCartLineParameter
        /// handlers.
        /// </summary>
        public override int Order => 1100;

        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // Without a requisition id there is nothing to carry over, so the line is handled as
            // an ordinary add.
            if (!parameter.CartLineDto.RequisitionId.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
        
            // Get the requisition order and its line
            var getOrderLineRequisitionResult = this.requisitionPipeline.GetRequisitionOrder(new GetRequisitionOrderParameter(requisitionId: parameter.CartLineDto.RequisitionId));
            // On failure the error's sub-code and message are copied into the result, and later
            // handlers are not run.
            if (getOrderLineRequisitionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getOrderLineRequisitionResult.SubCode, getOrderLineRequisitionResult.Message);
            }
        
            var requisitionOrder = getOrderLineRequisitionResult.RequisitionOrder;
            var requisitionLine = getOrderLineRequisitionResult.Requisition;
        
            // Get the users who requisitioned the item
            var etExportJobProperties = unitOfWork.GetRepository<OrderLineRequisition>()
                    .GetTable()
                    .Include(o => o.UserProfile)
                    .Where(o => o.OrderLine.Id == requisitionLine.Id)
                    .ToList();
        
            // Replaces any existing notes. This requires an earlier step to have filled
            // result.GetCartLineResult with the added cart line.
            result.GetCartLineResult.CartLine.Notes = this.FormatOrderLineNote(etExportJobProperties);
        
            // Remove the Requisition Draft order line as to not clutter the user's carts 
            var draftRemoveResult = this.cartPipeline.RemoveCartLine(new RemoveCartLineParameter
                                                                         {
                                                                             Cart = requisitionOrder, 
                                                                             CartLine = requisitionLine
                                                                         });
            // As with the lookup, a failed removal stops the chain with an error result.
            if (draftRemoveResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, draftRemoveResult.SubCode, draftRemoveResult.Message);
            }
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
        
        private string FormatOrderLineNote(IList<OrderLineRequisition> requisitionLines)
        {
            // Example: entries by userA with qty 2, userB with qty 3 and userA with qty 1 give
            // "Requested By: userA, userB. Qty Requested: 6." Names are deduplicated and
            // quantities summed, and an empty list gives no names and 0.
            var requested    = string.Join(", ", requisitionLines.Select(o => o.UserProfile.UserName).Distinct());
            var requestedQty = requisitionLines.Sum(o => o.QtyOrdered);
            return $"\n\rRequested By: {requested}. Qty Requested: {requestedQty}.";
        }
    }
}
