/*
 * Stops the get-budget handler chain whenever a punch-out session is present. Execute fetches the
 * current session from the punch-out pipeline with an empty parameter. A failed fetch ends the
 * chain with GeneralFailure and the pipeline's message, and a non-null session ends it with
 * NotSupported. Only a successful fetch that finds no session reaches the next handler.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Handlers.GetBudgetHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<GetBudgetParameter, GetBudgetResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order => 100;

        public override GetBudgetResult Execute(IUnitOfWork unitOfWork, GetBudgetParameter parameter, GetBudgetResult result)
        {
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetBudgetResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            // Only the presence of a session is checked here; its mode and contents are not read.
            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                return CreateErrorServiceResult<GetBudgetResult>(result, SubCode.NotSupported);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
