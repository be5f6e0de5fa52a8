/*
 * Loads the requisition line named by an update request and stores it as result.RequisitionLine
 * for the update handler that follows at Order 600. The requisition pipeline gets both ids, so the
 * line must belong to that requisition and the requisition to the current context's requisition
 * order. Any pipeline error becomes this handler's error result, and the chain stops there.
 */
namespace Jalnotec.Requisition.Services.Handlers.UpdateRequisitionLineHandler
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
    public sealed class GetRequisitionLine : HandlerBase<UpdateRequisitionLineParameter, UpdateRequisitionLineResult>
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
                // UpdateRequisitionLine, at Order 600, reads the line stored here, so this value
                // must stay below 600.
                return 500;
            }
        }

        public override UpdateRequisitionLineResult Execute(IUnitOfWork unitOfWork, UpdateRequisitionLineParameter parameter, UpdateRequisitionLineResult result)
        {  
            GetRequisitionOrderResult getRequisitionResult = this.requisitionPipeline.GetRequisitionOrder(new GetRequisitionOrderParameter(parameter.RequisitionId, parameter.RequisitionLineId));
            if (getRequisitionResult.ResultCode != ResultCode.Success)
            {
                // NextHandler is skipped, so UpdateRequisitionLine never runs without a loaded
                // line.
                return this.CreateErrorServiceResult(result, getRequisitionResult.SubCode, getRequisitionResult.Message);
            }

            result.RequisitionLine = getRequisitionResult.RequisitionLine;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
