/*
 * Loads the OrderLineRequisition named by RequisitionLineId, with its order line and that line's
 * customer order. It accepts the row only if its order line is the one stored as Requisition by
 * the pipe with Order 300.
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

    public sealed class GetRequisitionLine : IPipe<GetRequisitionOrderParameter, GetRequisitionOrderResult>
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public GetRequisitionOrderResult Execute(IUnitOfWork unitOfWork, GetRequisitionOrderParameter parameter, GetRequisitionOrderResult result)
        {
            if (!parameter.RequisitionLineId.HasValue)
            {
                // Without a line id the result passes on unchanged.
                return result;
            }

            result.RequisitionLine = unitOfWork.GetRepository<OrderLineRequisition>().GetTable().Include(o => o.OrderLine).ThenInclude(ol => ol.CustomerOrder).SingleOrDefault(o => o.Id == parameter.RequisitionLineId.Value);
            // A line id given without a requisition id leaves Requisition null, so that case also
            // fails with Forbidden.
            if (result.RequisitionLine != null && result.Requisition != null && result.RequisitionLine.OrderLine.Id == result.Requisition.Id)
            {
                return result;
            }

            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.Forbidden, string.Format(MessageProvider.Current.Not_Found, "Requisition"));
        }
    }
}
