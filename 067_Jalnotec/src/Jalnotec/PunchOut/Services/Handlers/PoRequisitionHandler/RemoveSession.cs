/*
 * Asks the PunchOut pipeline to remove the current session and continues the chain only if that
 * succeeds. On failure it returns an error result carrying the pipeline's message. Its Order of
 * 99999 is the highest among these handlers.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.PoRequisitionHandler
{
    [DependencyName("RemoveSession")]
    public sealed class RemoveSession : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        [System.Obsolete("Use IPunchOutPipeline.RemoveSession(RemoveSessionParameter) instead.")]
        public const string AuthenticationCookieName = ".AspNet.ApplicationCookie";

        public override int Order => 99999;

        public RemoveSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            // No fields are set on the parameter; the pipeline decides which session to remove.
            RemoveSessionParameter removeSessionParameter = new RemoveSessionParameter();
            var removeSessionPipelineResult = this.punchOutPipeline.RemoveSession(removeSessionParameter);
            if (removeSessionPipelineResult.ResultCode != ResultCode.Success)
            {
                // A failure here ends the chain with the error result.
                return this.CreateErrorServiceResult(result, SubCode.CustomError, removeSessionPipelineResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
