/*
 * Restricts add-to-cart in product settings according to the punch-out session. Execute fetches
 * the current session, and without one the result passes on untouched. With a session it asks the
 * pipeline whether the session's order may be modified. On success, CanAddToCart stays true only
 * if it was already true and modification is allowed. A failure from either pipeline call stops
 * the chain with GeneralFailure and that call's message.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Handlers.GetProductSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public GetPunchoutSettings(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order => 1000;

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetProductSettingsResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            var punchOutSession = getPunchOutSessionResult.PunchOutSession;

            if (punchOutSession == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The session just fetched is passed in explicitly, so the modify check applies to
            // that same session.
            var canModifyOrderResult = punchOutPipeline.CanModifyOrder(new CanModifyOrderParameter { PunchOutSession = punchOutSession });

            if (canModifyOrderResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetProductSettingsResult>(result, SubCode.GeneralFailure, canModifyOrderResult.Message);
            }

            // The AND never turns false into true: true && false gives false, and false && true
            // stays false, whatever the pipeline says.
            result.CanAddToCart = result.CanAddToCart && canModifyOrderResult.CanModifyOrder;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
