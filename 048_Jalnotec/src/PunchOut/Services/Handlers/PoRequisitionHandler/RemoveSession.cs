/*
 * Removes the current PunchOut session through the pipeline once a requisition has been handled.
 * If the pipeline reports a failure, it stops the chain with RequestProcessFailed. The parameter
 * carries no values, so the pipeline works out which session to remove.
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
    using System;

    [DependencyName("RemoveSession")]
    public sealed class RemoveSession : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        [Obsolete("Use IPunchOutPipeline.RemoveSession(RemoveSessionParameter) instead.")]
        public const string AuthenticationCookieName = ".AspNet.ApplicationCookie";

        /// <summary>
        /// Order 99999 is far above every other Order value in these handler files.
        /// </summary>
        public override int Order => 99999;

        private IPunchOutPipeline punchOutPipeline;

        public RemoveSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            var removeSessionParameter = new RemoveSessionParameter();

            var removeSessionResult = this.punchOutPipeline.RemoveSession(removeSessionParameter);

            // On failure the pipeline's message becomes the error. On success the result passes on
            // untouched.
            if (removeSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, SubCode.RequestProcessFailed, removeSessionResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
