/*
 * Restricts add-to-cart in product settings during punch-out. The handler first looks up the
 * session, then, only if one exists, asks the pipeline whether the order may be modified. The
 * answer can only narrow CanAddToCart. Either failed pipeline call becomes an InvalidData error
 * carrying that call's message; without a session the settings go to the next handler untouched.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;

namespace Jalnotec.PunchOut.Services.Handlers.GetProductSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : Core.Services.Handlers.HandlerBase<Core.Services.GetSettingsParameter, GetProductSettingsResult>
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

        public override GetProductSettingsResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, Core.Services.GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            var getPunchoutSessionResult = this.punchOutPipeline.GetPunchOutSession(new Pipelines.Parameters.GetPunchOutSessionParameter { });

            if (getPunchoutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductSettingsResult>(result, SubCode.InvalidData, getPunchoutSessionResult.Message);
            }

            var punchOutSession = getPunchoutSessionResult.PunchOutSession;
            if (punchOutSession == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The session just found is passed in, so the pipeline judges that specific session.
            var canModifyOrderResult = this.punchOutPipeline.CanModifyOrder(new Pipelines.Parameters.CanModifyOrderParameter { PunchOutSession = punchOutSession });

            if (canModifyOrderResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductSettingsResult>(result, SubCode.InvalidData, canModifyOrderResult.Message);
            }

            // AND means punch-out can only take permission away: true and false gives false, and
            // an earlier false stays false even if the pipeline allows changes.
            result.CanAddToCart = result.CanAddToCart && canModifyOrderResult.CanModifyOrder;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
