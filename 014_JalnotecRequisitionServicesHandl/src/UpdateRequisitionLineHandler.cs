/*
 * Changes the quantity of one requisition line and keeps its requisition order line in step.
 * SecurityService first checks access and loads the line and its order line; on failure an error
 * result is returned and the next handler is not called. The order line's total is adjusted by the
 * change in this line's quantity. A new quantity of zero deletes the requisition line, and an
 * order line whose total drops to zero or below is removed from its order. Otherwise the order
 * line is repriced, and the GetRequisition handler reloads the requisition into the result.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Providers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Requisition.Services.Handlers.Helpers;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Requisition.Services.Handlers
{
    [DependencyName(nameof(UpdateRequisitionLineHandler))]
    public class UpdateRequisitionLineHandler : HandlerBase<UpdateRequisitionLineParameter, UpdateRequisitionLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ISecurityService SecurityService;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;

        public UpdateRequisitionLineHandler(IHandlerFactory handlerFactory, ISecurityService securityService, IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities,
            IPricingPipeline pricingPipeline, CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.SecurityService = securityService;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateRequisitionLineResult Execute(IUnitOfWork unitOfWork, UpdateRequisitionLineParameter parameter, UpdateRequisitionLineResult result)
        {
            CheckSecurityResult checkSecurityResult = this.SecurityService.CheckSecurity(new CheckSecurityParameter(unitOfWork, parameter.RequisitionId, parameter.RequisitionLineId));
            if (checkSecurityResult.ResultCode != ResultCode.Success)
            {
                // The caller gets the sub code and message produced by the security check.
                return this.CreateErrorServiceResult<UpdateRequisitionLineResult>(result, checkSecurityResult.SubCode, checkSecurityResult.Message);
            }

            // CheckSecurity has already confirmed this line belongs to the requisition named in
            // the parameter.
            OrderLineRequisition requisitionLine = checkSecurityResult.RequisitionLine;
            OrderLine requisition = requisitionLine.OrderLine;

            // Replaces this line's share of the total with the new quantity: with a total of 10,
            // an old line quantity of 4 and a new quantity of 6, the total becomes 10 - 4 + 6 =
            // 12.
            this.OrderLineUtilities.SetQtyOrdered(requisition, requisition.QtyOrdered - requisitionLine.QtyOrdered + parameter.QtyOrdered);
            // With a new quantity of 0 the same numbers give 6; the requisition line is deleted
            // while the order line keeps the other 6.
            if (parameter.QtyOrdered == 0M)
            {
                unitOfWork.GetRepository<OrderLineRequisition>().Delete(requisitionLine);
            }
            else
            {
                requisitionLine.QtyOrdered = parameter.QtyOrdered;
            }

            // When the deleted line was the only contribution, say 4 - 4 + 0 = 0, the order line
            // itself is removed and no requisition is returned in the result.
            if (requisition.QtyOrdered <= 0M)
            {
                this.CustomerOrderUtilities.RemoveOrderLine(requisition.CustomerOrder, requisition);
            }
            else
            {
                // OrderLineId names the changed line in the pricing request for its order.
                GetCartPricingParameter getCartPricingParameter = new GetCartPricingParameter(requisition.CustomerOrder)
                {
                    OrderLineId = requisition.Id
                };
                this.PricingPipeline.GetCartPricing(getCartPricingParameter);

                // GetRequisitionLines asks for the per-line breakdown, so the result shows the
                // updated quantities.
                GetRequisitionParameter getRequisitionParameter = new GetRequisitionParameter(requisition.Id)
                {
                    GetRequisitionLines = true
                };

                result.Requisition = this.HandlerFactory.GetHandler<IHandler<GetRequisitionParameter, GetRequisitionResult>>().Execute(unitOfWork, getRequisitionParameter, new GetRequisitionResult());
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
