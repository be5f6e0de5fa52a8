/*
 * Fetches one requisition line through the requisition pipeline, passing both the requisition id
 * and the line id without repricing. On success it stores the line in the result and calls the
 * next handler; a failed pipeline call ends the chain with its sub code and message.
 */
namespace Jalnotec.Requisition.Services.Handlers.GetRequisitionLineHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Pipelines;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Results;

    [DependencyName(nameof(GetRequisitionLine))]
    public sealed class GetRequisitionLine : HandlerBase<GetRequisitionLineParameter, GetRequisitionLineResult>
    {
        private readonly IRequisitionPipeline requisitionPipeline;

        public GetRequisitionLine(IRequisitionPipeline requisitionPipeline)
        {
            this.requisitionPipeline = requisitionPipeline;
        }

        public override int Order => 500;

        public override GetRequisitionLineResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineParameter parameter, GetRequisitionLineResult result)
        {
            // Unlike the collection handlers, this call fills the second argument, asking the
            // pipeline for one specific line under that requisition.
            var requisitionOrderPipelineResult = this.requisitionPipeline.GetRequisitionOrder(new GetRequisitionOrderParameter(parameter.RequisitionId, parameter.RequisitionLineId, false));

            if (requisitionOrderPipelineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, requisitionOrderPipelineResult.SubCode, requisitionOrderPipelineResult.Message);
            }

            result.RequisitionLine = requisitionOrderPipelineResult.RequisitionLine;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
