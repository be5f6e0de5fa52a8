/*
 * Loads the current PunchOut session through the PunchOut pipeline and stores it in
 * result.PunchOutSession for the handlers after it, such as UpdatePunchOutSession and
 * CreateResponse. When the pipeline reports failure, or succeeds but returns no session, it
 * returns an error result instead of continuing.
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
    [DependencyName("GetPunchOutSession")]
    public sealed class GetPunchOutSession : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order => 500;

        public GetPunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            // The parameter is sent with no fields set; the pipeline alone decides which session
            // is current.
            GetPunchOutSessionParameter getPunchOutSessionParameter = new GetPunchOutSessionParameter();
            var getPunchOutSessionPipelineResult = this.punchOutPipeline.GetPunchOutSession(getPunchOutSessionParameter);
            if (getPunchOutSessionPipelineResult.ResultCode != ResultCode.Success)
            {
                // Returning the error result without calling NextHandler ends the chain here, so
                // no response is built.
                return this.CreateErrorServiceResult(result, SubCode.CustomError, getPunchOutSessionPipelineResult.Message);
            }

            result.PunchOutSession = getPunchOutSessionPipelineResult.PunchOutSession;
            // A success code with a null session is still treated as an error, because later
            // handlers dereference the session.
            if (result.PunchOutSession == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.CustomError, "Current PunchOut Session is null.");
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
