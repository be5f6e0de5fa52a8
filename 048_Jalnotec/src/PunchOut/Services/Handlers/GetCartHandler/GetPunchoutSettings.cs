/*
 * Adjusts cart output for punch-out. Without a session the result goes on untouched. With one, the
 * pipeline also decides whether the order may be modified, and the handler then hides the
 * continue-shopping link in Inspect mode, narrows CanModifyOrder, turns off quoting and line
 * notes, and tags the result as punch-out. Either failed pipeline call becomes an InvalidData
 * error with that call's message and ends the chain.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;

namespace Jalnotec.PunchOut.Services.Handlers.GetCartHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : Core.Services.Handlers.HandlerBase<GetCartParameter, GetCartResult>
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

        public override GetCartResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var getPunchoutSessionResult = this.punchOutPipeline.GetPunchOutSession(new Pipelines.Parameters.GetPunchOutSessionParameter { });

            if (getPunchoutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetCartResult>(result, SubCode.InvalidData, getPunchoutSessionResult.Message);
            }

            var punchoutSession = getPunchoutSessionResult.PunchOutSession;
            if (punchoutSession == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var canModifyOrderResult = this.punchOutPipeline.CanModifyOrder(
                                                            new Pipelines.Parameters.CanModifyOrderParameter
                                                            {
                                                                PunchOutSession = punchoutSession
                                                            });

            if (canModifyOrderResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetCartResult>(result, SubCode.InvalidData, canModifyOrderResult.Message);
            }

            // The mode is stored as a string, so it is compared with the enum name; any other mode
            // leaves the link as earlier handlers set it.
            if (punchoutSession.PunchOutSessionMode == Data.Entities.PunchOutSessionMode.Inspect.ToString())
            {
                result.DisplayContinueShoppingLink = false;
            }

            // AND keeps an earlier refusal: a result already false stays false, and true with a
            // pipeline answer of false gives false.
            result.CanModifyOrder = result.CanModifyOrder && canModifyOrderResult.CanModifyOrder;
            result.CanRequestQuote = false;
            result.ShowLineNotes = false;
            // bool.TrueString lowered is the string "true", stored under the IsPunchout key.
            result.Properties["IsPunchout"] = bool.TrueString.ToLower();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
