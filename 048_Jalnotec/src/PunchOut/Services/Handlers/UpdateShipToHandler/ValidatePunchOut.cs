/*
 * Stops ship-to updates whenever a punch-out session is present. The handler fetches the session
 * through the injected punch-out pipeline. A failed lookup becomes an UnexpectedParameterError
 * result with the pipeline's message, a found session becomes PunchOutPageDisabled, and only a
 * null session lets the next handler run.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.PunchOut.Services.Handlers.UpdateShipToHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        private IPunchOutPipeline PunchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            PunchOutPipeline = punchOutPipeline;
        }

        public override int Order => 100;

        public override UpdateShipToResult Execute(
            IUnitOfWork unitOfWork,
            UpdateShipToParameter parameter,
            UpdateShipToResult result)
        {
            // Nothing on the lookup parameter is set, so the id stays null and both data flags
            // stay false.
            GetPunchOutSessionResult getPunchOutSessionResult = PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateShipToResult>(result, SubCode.UnexpectedParameterError, getPunchOutSessionResult.Message);
            }

            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                return this.CreateErrorServiceResult<UpdateShipToResult>(result, SubCode.PunchOutPageDisabled);
            }

            // The result returned here is whatever the rest of the chain produces.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
