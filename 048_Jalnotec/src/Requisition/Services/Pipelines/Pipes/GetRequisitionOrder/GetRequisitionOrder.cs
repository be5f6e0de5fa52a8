/*
 * Finds the requisition order for the current context: the first customer order with status
 * "Requisition" for the site context's bill-to and ship-to. When none exists, a new empty
 * CustomerOrder is stored instead, so the pipes that follow never see a null RequisitionOrder.
 * That order is repriced only when RecalculatePrice is set.
 */
namespace Jalnotec.Requisition.Services.Pipelines.Pipes.GetRequisitionOrder
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Pipelines.Results;

    public sealed class GetRequisitionOrder : IPipe<GetRequisitionOrderParameter, GetRequisitionOrderResult>
    {
        private readonly IPricingPipeline pricingPipeline;

        public GetRequisitionOrder(IPricingPipeline pricingPipeline)
        {
            this.pricingPipeline = pricingPipeline;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetRequisitionOrderResult Execute(IUnitOfWork unitOfWork, GetRequisitionOrderParameter parameter, GetRequisitionOrderResult result)
        {
            // The fallback order is created in memory and not added to any repository here.
            result.RequisitionOrder = unitOfWork.GetRepository<CustomerOrder>().GetTable()
                .FirstOrDefault(o => o.Customer.Id == SiteContext.Current.BillTo.Id && o.ShipTo.Id == SiteContext.Current.ShipTo.Id && o.Status == "Requisition") ?? new CustomerOrder();

            if (!parameter.RecalculatePrice)
            {
                return result;
            }

            // Order totals are not calculated; a pricing failure copies its sub code and message
            // into the pipeline error.
            GetCartPricingResult getCartPricingResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.RequisitionOrder)
            {
                CalculateOrderTotal = false
            });
            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);
            }

            return result;
        }
    }
}
