/*
 * Stores the incoming order request. The raw XML from the parameter goes to the pipeline, which
 * returns a punch-out order request entity placed on the result for later handlers. A pipeline
 * failure becomes an InvalidData error with its message. On success the transaction is committed
 * and a new one begun, so the stored request outlives a later rollback.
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

        public CreatePunchOutOrderRequest(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            CreatePunchOutOrderRequestParameter createPunchOutOrderRequestParameter = new CreatePunchOutOrderRequestParameter
            {
                Xml = parameter.Xml
            };

            CreatePunchOutOrderRequestResult createPunchOutOrderRequestResult = punchOutPipeline.CreatePunchOutOrderRequest(createPunchOutOrderRequestParameter);
            if (createPunchOutOrderRequestResult.ResultCode != ResultCode.Success)
            {
                // Failing here leaves result.PunchOutOrderRequest unset.
                return this.CreateErrorServiceResult<OrderRequestResult>(result, SubCode.InvalidData, createPunchOutOrderRequestResult.Message);
            }

            result.PunchOutOrderRequest = createPunchOutOrderRequestResult.PunchOutOrderRequest;
            // Committing here keeps the request in place when CreateCustomerOrder's fatal path
            // rolls back, which lets that path reload it by Id; the new transaction covers all
            // later work.
            unitOfWork.CommitTransaction();
            unitOfWork.BeginTransaction();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
