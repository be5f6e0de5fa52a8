/*
 * Loads the current PunchOut session through the PunchOut pipeline and stores it on the result for
 * the handlers that follow. The pipeline gets an empty parameter, so the pipeline itself decides
 * which session is current. A failed call or a null session each end the chain with
 * RequestProcessFailed, and only a non-null session lets it go on.
 */
namespace Jalnotec.PunchOut.Services.Handlers.PoRequisitionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Results;

    [DependencyName("GetPunchOutSession")]
    public sealed class GetPunchOutSession : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        /// <summary>
        /// Order 500 is below the 600 and 700 of UpdatePunchOutSession and CreateResponse, and both
        /// of those read result.PunchOutSession.
        /// </summary>
        public override int Order => 500;

        private IPunchOutPipeline punchOutPipeline;

        public GetPunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            var getPunchOutSessionParameter = new GetPunchOutSessionParameter();

            var getPunchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(getPunchOutSessionParameter);

            // When the pipeline result fails, its own message is passed on unchanged.
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, SubCode.RequestProcessFailed, getPunchOutSessionResult.Message);
            }

            result.PunchOutSession = getPunchOutSessionResult.PunchOutSession;

            // A successful call that returns no session is also treated as a failure, with a fixed
            // message, so the next handler is not reached with a null session.
            if (result.PunchOutSession == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.RequestProcessFailed, "Current PunchOut Session is null.");
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
