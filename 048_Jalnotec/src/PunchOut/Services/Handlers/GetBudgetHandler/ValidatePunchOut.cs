/*
 * Refuses budget retrieval during punch-out. The handler looks up the punch-out session through
 * the pipeline, and a failed lookup becomes an InvalidData error with the pipeline's message. When
 * a session is found it returns PunchOutForbidden, and only when none is found does it call the
 * next get-budget handler with the untouched parameter and result.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines;

namespace Jalnotec.PunchOut.Services.Handlers.GetBudgetHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : Core.Services.Handlers.HandlerBase<GetBudgetParameter, GetBudgetResult>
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

        public override GetBudgetResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, GetBudgetParameter parameter, GetBudgetResult result)
        {
            // Built with no values set, so the lookup receives no session id.
            Pipelines.Parameters.GetPunchOutSessionParameter getPunchOutSessionParameter = new Pipelines.Parameters.GetPunchOutSessionParameter { };

            Pipelines.Results.GetPunchOutSessionResult getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(getPunchOutSessionParameter);
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetBudgetResult>(result, SubCode.InvalidData, getPunchOutSessionResult.Message);
            }

            // Returning the error here skips every later handler in the chain.
            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                return this.CreateErrorServiceResult<GetBudgetResult>(result, SubCode.PunchOutForbidden);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
