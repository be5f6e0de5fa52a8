/*
 * Blocks account creation while a punch-out session is present. As an add-account handler it asks
 * the punch-out pipeline for the session and turns a failed lookup into an InvalidData error
 * carrying the pipeline's message. If a session exists it returns PunchOutForbidden; otherwise it
 * passes the parameter and result unchanged to the next handler.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;

namespace Jalnotec.PunchOut.Services.Handlers.AddAccountHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : Core.Services.Handlers.HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 100; }
        }

        public override AddAccountResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // The parameter is left empty, so no session id is given to the lookup.
            var getPunchOutSession = new Pipelines.Parameters.GetPunchOutSessionParameter();

            var shouldAssertAndBlockPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(getPunchOutSession);
            if (shouldAssertAndBlockPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.InvalidData, shouldAssertAndBlockPunchOutSessionResult.Message);
            }

            // A non-null session stops the chain here, so no later add-account handler runs.
            if (shouldAssertAndBlockPunchOutSessionResult.PunchOutSession != null)
            {
                return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.PunchOutForbidden);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
