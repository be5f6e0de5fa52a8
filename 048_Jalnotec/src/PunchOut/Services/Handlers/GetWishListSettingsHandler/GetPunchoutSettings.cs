/*
 * Locks wish lists against editing during punch-out. The session is looked up through the
 * pipeline; a failed lookup stops the chain with InvalidData and the pipeline's message. When a
 * session exists AllowEditingOfWishLists is forced false, and in every other case the settings
 * reach the next handler as they came in.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.GetWishListSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : Core.Services.Handlers.HandlerBase<Core.Services.GetSettingsParameter, GetWishListSettingsResult>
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

        public override GetWishListSettingsResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, Core.Services.GetSettingsParameter parameter, GetWishListSettingsResult result)
        {
            var getPunchoutSessionResult = this.punchOutPipeline.GetPunchOutSession(new Pipelines.Parameters.GetPunchOutSessionParameter { });

            if (getPunchoutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetWishListSettingsResult>(result, SubCode.InvalidData, getPunchoutSessionResult.Message);
            }

            if (getPunchoutSessionResult.PunchOutSession != null)
            {
                // Other wish list settings from earlier handlers are left as they are.
                result.AllowEditingOfWishLists = false;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
