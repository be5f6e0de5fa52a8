/*
 * Narrows a cart result while a punch-out session is active. Execute looks up the current session,
 * and with no session the cart passes on untouched. Within a session it asks the pipeline whether
 * the session's order may be modified, then adjusts the result. The continue-shopping link is
 * hidden in realtime mode, modification needs both the earlier flag and the pipeline's answer,
 * quotes and line notes are turned off, and the IsPunchout property is set. A failure from either
 * pipeline call ends the chain with GeneralFailure and that call's message.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Handlers.GetCartHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public GetPunchoutSettings(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 3000; }
        }

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetCartResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            var punchOutSession = getPunchOutSessionResult.PunchOutSession;

            if (punchOutSession == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var canModifyOrderResult = punchOutPipeline.CanModifyOrder(new CanModifyOrderParameter { PunchOutSession = punchOutSession });

            if (canModifyOrderResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetCartResult>(result, SubCode.GeneralFailure, canModifyOrderResult.Message);
            }

            // The session mode is stored as a string, so it is compared with the enum member's
            // name.
            if (punchOutSession.PunchOutSessionMode == PunchOutSessionMode.Realtime.ToString())
            {
                result.DisplayContinueShoppingLink = false;
            }

            // AND-ing only narrows, so a false from an earlier handler is kept: true && false
            // gives false, and false && true stays false.
            result.CanModifyOrder = result.CanModifyOrder && canModifyOrderResult.CanModifyOrder;
            result.CanRequestQuote = false;
            result.ShowLineNotes = false;
            result.Properties["IsPunchout"] = "true";

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
