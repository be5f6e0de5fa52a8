/*
 * Refuses budget updates during a punch-out session, using the same steps as the other
 * ValidatePunchOut handlers. It fetches the current session through the injected punch-out
 * pipeline. A failed lookup becomes an UnexpectedParameterError result carrying the pipeline's
 * message, and a found session becomes PunchOutPageDisabled. Otherwise control passes to the next
 * handler.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.PunchOut.Services.Handlers.UpdateBudgetHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<UpdateBudgetParameter, UpdateBudgetResult>
    {
        private IPunchOutPipeline PunchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            PunchOutPipeline = punchOutPipeline;
        }

        public override int Order => 100;

        public override UpdateBudgetResult Execute(
            IUnitOfWork unitOfWork,
            UpdateBudgetParameter parameter,
            UpdateBudgetResult result)
        {
            // With a default parameter, the pipeline gets no session id and no request for
            // customer or ship-to data.
            GetPunchOutSessionResult getPunchOutSessionResult = PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateBudgetResult>(result, SubCode.UnexpectedParameterError, getPunchOutSessionResult.Message);
            }

            // A null session is the only case that lets the budget update continue.
            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                return this.CreateErrorServiceResult<UpdateBudgetResult>(result, SubCode.PunchOutPageDisabled);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
