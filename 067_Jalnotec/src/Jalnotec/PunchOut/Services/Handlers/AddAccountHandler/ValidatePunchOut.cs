/*
 * Stops the add-account handler chain whenever a punch-out session is present. Execute asks the
 * punch-out pipeline for the current session using an empty parameter. A failed lookup becomes a
 * GeneralFailure that carries the pipeline's message, and a non-null session becomes NotSupported.
 * Control passes to the next handler only when the lookup succeeds and no session exists.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Handlers.AddAccountHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 100; }
        }

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<AddAccountResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            // A null session means an ordinary request, so add-account continues unchanged.
            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                return CreateErrorServiceResult<AddAccountResult>(result, SubCode.NotSupported);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
