/*
 * Removes one requisition line and subtracts its quantity from the requisition order line it
 * belongs to. After the security service approves both ids, the quantity is reduced and the
 * requisition line is deleted. If the order line's quantity then reaches zero or below, the order
 * line is removed from its customer order. Otherwise only that order line is repriced, and the
 * whole requisition, with its lines, is rebuilt by the GetRequisition handler and placed on the
 * result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Requisition.Services.Handlers.Helpers;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.Requisition.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("RemoveRequisitionLineHandler")]
    public class RemoveRequisitionLineHandler : HandlerBase<RemoveRequisitionLineParameter, RemoveRequisitionLineResult>
    {
        /// <summary>
        /// Used to obtain the GetRequisition handler that rebuilds the returned requisition.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ISecurityService SecurityService;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;

        public RemoveRequisitionLineHandler(IHandlerFactory handlerFactory, ISecurityService securityService, IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities, IPricingPipeline pricingPipeline, CartSettings cartSettings)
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

        public override RemoveRequisitionLineResult Execute(IUnitOfWork unitOfWork, RemoveRequisitionLineParameter parameter, RemoveRequisitionLineResult result)
        {
            var securityCheck = this.SecurityService.CheckSecurity(new CheckSecurityParameter(unitOfWork, parameter.RequisitionId, parameter.RequisitionLineId));
            if (securityCheck.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, securityCheck.SubCode, securityCheck.Message);
            }

            var requisitionLine = securityCheck.RequisitionLine;
            // The requisition is the order line that the requisition line points to.
            var requisition = requisitionLine.OrderLine;
            
            // Example: an order line of 5 losing a requisition line of 2 is set to 3; losing a
            // line of 5 sets it to 0.
            this.OrderLineUtilities.SetQtyOrdered(requisition, requisition.QtyOrdered - requisitionLine.QtyOrdered);

            unitOfWork.GetRepository<OrderLineRequisition>().Delete(requisitionLine);

            // At zero or below, the order line is removed and result.Requisition stays unset.
            if (requisition.QtyOrdered <= 0)
            {
                this.CustomerOrderUtilities.RemoveOrderLine(requisition.CustomerOrder, requisition);
            }
            else
            {
                // OrderLineId limits repricing to the changed order line on that customer order.
                PricingPipeline.GetCartPricing(new GetCartPricingParameter(requisition.CustomerOrder)
                {
                    OrderLineId = requisition.Id
                });

                // Runs the full GetRequisition handler chain with GetRequisitionLines set, so the
                // result carries the requisition's lines as well as the requisition itself.
                var getRequisitionResult = HandlerFactory.GetHandler<IHandler<GetRequisitionParameter, GetRequisitionResult>>().Execute(unitOfWork, new GetRequisitionParameter(requisition.Id)
                {
                    GetRequisitionLines = true
                }, new GetRequisitionResult());
                result.Requisition = getRequisitionResult;
            }
            
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
