/*
 * Hides the change-customer link and the my-account menu in session results while a punch-out
 * session is active. Execute gets the current session from the punch-out pipeline. A failed lookup
 * ends the chain with GeneralFailure and the pipeline's message. Otherwise both flags are cleared
 * when a session exists, and the result continues to the next handler.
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

namespace Jalnotec.PunchOut.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public GetPunchoutSettings(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order => 1000;

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetSessionResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            // Both flags are only cleared, never set, so values from other handlers stand when no
            // session exists.
            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                result.DisplayChangeCustomerLink = false;
                result.DisplayMyAccountMenu = false;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
