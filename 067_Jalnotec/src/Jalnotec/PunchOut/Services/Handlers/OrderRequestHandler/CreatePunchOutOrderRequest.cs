/*
 * Builds a PunchOutOrderRequest from the incoming order XML through the punch-out pipeline and
 * places it on the result for the other order-request handlers. A failed pipeline result stops the
 * chain with GeneralFailure and the pipeline's message. On success, the transaction is committed
 * and a fresh one is begun before control moves on.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("CreatePunchOutOrderRequest")]
    public sealed class CreatePunchOutOrderRequest : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 600; }
        }

        public CreatePunchOutOrderRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            var punchOutOrderRequestParameter = new CreatePunchOutOrderRequestParameter
                                                {
                                                    Xml = parameter.Xml
                                                };
            var punchOutOrderRequestResult = punchOutPipeline.CreatePunchOutOrderRequest(punchOutOrderRequestParameter);

            if (punchOutOrderRequestResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<OrderRequestResult>(result, SubCode.GeneralFailure, punchOutOrderRequestResult.Message);
            }

            result.PunchOutOrderRequest = punchOutOrderRequestResult.PunchOutOrderRequest;

            // Committing here keeps the stored request even if a later step rolls back.
            // CreateCustomerOrder's fatal path depends on this when it reloads the request by Id.
            // BeginTransaction restores an open transaction for the handlers that follow.
            unitOfWork.CommitTransaction();
            unitOfWork.BeginTransaction();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
