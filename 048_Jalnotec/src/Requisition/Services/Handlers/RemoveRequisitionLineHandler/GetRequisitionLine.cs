/*
 * Loads the requisition line named by a remove request and puts it on the result for the handlers
 * after it in the remove chain. The requisition pipeline gets both the requisition id and the line
 * id. It fails unless the line's order line is the requisition and that requisition sits on the
 * current customer's requisition order. On any failure an error result is returned and the chain
 * stops.
 */
namespace Jalnotec.Requisition.Services.Handlers.RemoveRequisitionLineHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Pipelines;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Pipelines.Results;
    using Jalnotec.Requisition.Services.Results;

    [DependencyName(nameof(GetRequisitionLine))]
    public sealed class GetRequisitionLine : HandlerBase<RemoveRequisitionLineParameter, RemoveRequisitionLineResult>
    {
        private readonly IRequisitionPipeline requisitionPipeline;

        public GetRequisitionLine(IRequisitionPipeline requisitionPipeline)
        {
            this.requisitionPipeline = requisitionPipeline;
        }

        public override int Order
        {
            get
            {
                // Handlers that read result.RequisitionLine in this chain need to run after this
                // one, so they need an Order above 500.
                return 500;
            }
        }

        public override RemoveRequisitionLineResult Execute(IUnitOfWork unitOfWork, RemoveRequisitionLineParameter parameter, RemoveRequisitionLineResult result)
        {
            GetRequisitionOrderResult getRequisitionResult = this.requisitionPipeline.GetRequisitionOrder(new GetRequisitionOrderParameter(parameter.RequisitionId, parameter.RequisitionLineId));
            if (getRequisitionResult.ResultCode != ResultCode.Success)
            {
                // The pipeline's sub code and message are passed through unchanged, and
                // NextHandler is not called.
                return this.CreateErrorServiceResult(result, getRequisitionResult.SubCode, getRequisitionResult.Message);
            }

            result.RequisitionLine = getRequisitionResult.RequisitionLine;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
