/*
 * Hides line notes in cart settings while a punch-out session is active. Execute fetches the
 * current session from the punch-out pipeline. A failed fetch ends the chain with GeneralFailure
 * and the pipeline's message. When a session is present, ShowLineNotes is set to false. Every
 * successful fetch continues to the next handler.
 */
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Handlers.GetCartSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSettingsParameter, GetCartSettingsResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 1000; }
        }

        public GetPunchoutSettings(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override GetCartSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetCartSettingsResult result)
        {
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetCartSettingsResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            // The flag is only cleared, never set to true, so another handler's value stands when
            // there is no session.
            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                result.ShowLineNotes = false;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
