/*
 * Trims the session's navigation options while punch-out is active. After a successful pipeline
 * lookup, a present session hides both the change-customer link and the my-account menu. A failed
 * lookup becomes an InvalidData error with the pipeline's message, and without a session the
 * result passes on unchanged.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;

namespace Jalnotec.PunchOut.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : Core.Services.Handlers.HandlerBase<GetSessionParameter, GetSessionResult>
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

        public override GetSessionResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            var getPunchoutSessionResult = this.punchOutPipeline.GetPunchOutSession(new Pipelines.Parameters.GetPunchOutSessionParameter { });

            if (getPunchoutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetSessionResult>(result, SubCode.InvalidData, getPunchoutSessionResult.Message);
            }

            // Both flags are only ever cleared here, never set back to true.
            if (getPunchoutSessionResult.PunchOutSession != null)
            {
                result.DisplayChangeCustomerLink = false;
                result.DisplayMyAccountMenu = false;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
