/*
 * Refuses budget updates whenever a punch-out session is active. It looks up the current session
 * through the punch-out pipeline before any later budget handler runs. A failed lookup is reported
 * as an Exception error with the pipeline's message. An existing session yields a
 * PunchOutSessionError. When there is no session, the update continues.
 */
namespace Jalnotec.PunchOut.Services.Handlers.UpdateBudgetHandler
{
    using Jalnotec.Budget.Services.Parameters;
    using Jalnotec.Budget.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Translation;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using System;

    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<UpdateBudgetParameter, UpdateBudgetResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        /// <summary>
        /// Order 100 places the check ahead of handlers that change the budget.
        /// </summary>
        public override int Order => 100;

        public override UpdateBudgetResult Execute(IUnitOfWork unitOfWork, UpdateBudgetParameter parameter, UpdateBudgetResult result)
        {
            // No session id is supplied, so the pipeline decides which session is current.
            var getPunchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                // The error result ends the chain and carries the lookup's message unchanged.
                return this.CreateErrorServiceResult<UpdateBudgetResult>(result, SubCode.Exception, getPunchOutSessionResult.Message);
            }

            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                // Any session at all blocks the update; no field of the request is inspected.
                return this.CreateErrorServiceResult<UpdateBudgetResult>(result, SubCode.PunchOutSessionError);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
