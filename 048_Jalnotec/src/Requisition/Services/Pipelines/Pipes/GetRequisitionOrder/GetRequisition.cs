/*
 * Loads the order line whose Id equals RequisitionId, together with its customer order's lines. It
 * fails with Forbidden and a not-found message unless that line's order is the requisition order
 * set by the pipe with Order 200.
 */
namespace Jalnotec.Requisition.Services.Pipelines.Pipes.GetRequisitionOrder
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Pipelines.Results;

    public sealed class GetRequisition : IPipe<GetRequisitionOrderParameter, GetRequisitionOrderResult>
    {
        public int Order
        {
            get
            {
                return 300;
            }
        }

        public GetRequisitionOrderResult Execute(IUnitOfWork unitOfWork, GetRequisitionOrderParameter parameter, GetRequisitionOrderResult result)
        {
            // Without an id nothing is loaded, and the result passes on unchanged.
            if (!parameter.RequisitionId.HasValue)
            {
                return result;
            }

            result.Requisition = unitOfWork.GetRepository<OrderLine>().GetTable().Include(o => o.CustomerOrder.OrderLines).SingleOrDefault(o => o.Id == parameter.RequisitionId.Value);
            // Needs RequisitionOrder already set; a missing line and a line on another order both
            // end in the same error.
            if (result.Requisition != null && result.Requisition.CustomerOrder.Id == result.RequisitionOrder.Id)
            {
                return result;
            }

            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.Forbidden, string.Format(MessageProvider.Current.Not_Found, "Requisition"));
        }
    }
}
