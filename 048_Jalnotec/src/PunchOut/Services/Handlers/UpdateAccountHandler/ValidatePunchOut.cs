/*
 * Blocks account updates while a punch-out session is active. The handler asks the injected
 * punch-out pipeline for the current session. It returns an error result if that lookup fails or
 * if a session comes back. Only when no session exists does the request reach the next handler.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories;

namespace Jalnotec.PunchOut.Services.Handlers.UpdateAccountHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private IPunchOutPipeline PunchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            PunchOutPipeline = punchOutPipeline;
        }

        public override int Order => 100;

        public override UpdateAccountResult Execute(
            IUnitOfWork unitOfWork,
            UpdateAccountParameter parameter,
            UpdateAccountResult result)
        {
            // The lookup parameter is left empty: there is no session id, and the customer and
            // ship-to flags stay false.
            GetPunchOutSessionResult getPunchOutSessionResult = PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                // The pipeline's own message is carried into the UnexpectedParameterError result.
                return this.CreateErrorServiceResult<UpdateAccountResult>(result, SubCode.UnexpectedParameterError, getPunchOutSessionResult.Message);
            }

            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                // Any session found turns the account page off for this request, reported as
                // PunchOutPageDisabled.
                return this.CreateErrorServiceResult<UpdateAccountResult>(result, SubCode.PunchOutPageDisabled);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
