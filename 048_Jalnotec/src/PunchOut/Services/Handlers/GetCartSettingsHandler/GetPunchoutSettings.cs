/*
 * Hides line notes in the cart settings whenever a punch-out session exists. The session comes
 * from the punch-out pipeline; a failed lookup ends the chain with InvalidData and the pipeline's
 * message. Without a session the settings pass through unchanged.
 */
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;

namespace Jalnotec.PunchOut.Services.Handlers.GetCartSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : Core.Services.Handlers.HandlerBase<Core.Services.GetSettingsParameter, GetCartSettingsResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public GetPunchoutSettings(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 1000; }
        }

        public override GetCartSettingsResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, Core.Services.GetSettingsParameter parameter, GetCartSettingsResult result)
        {
            var getPunchoutSessionResult = this.punchOutPipeline.GetPunchOutSession(new Pipelines.Parameters.GetPunchOutSessionParameter { });

            if (getPunchoutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetCartSettingsResult>(result, SubCode.InvalidData, getPunchoutSessionResult.Message);
            }

            // Only ShowLineNotes is changed; every other setting keeps the value from earlier
            // handlers.
            if (getPunchoutSessionResult.PunchOutSession != null)
            {
                result.ShowLineNotes = false;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
