/*
 * Turns off wish-list editing in wish-list settings while a punch-out session is active. Execute
 * fetches the current session through the punch-out pipeline. A failed fetch stops the chain with
 * GeneralFailure and the pipeline's message. A present session sets AllowEditingOfWishLists to
 * false, and every successful fetch moves on to the next handler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.GetWishListSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSettingsParameter, GetWishListSettingsResult>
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

        public override GetWishListSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetWishListSettingsResult result)
        {
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<GetWishListSettingsResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            // Only the flag's false side is written, so without a session the value from other
            // handlers is kept.
            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                result.AllowEditingOfWishLists = false;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
