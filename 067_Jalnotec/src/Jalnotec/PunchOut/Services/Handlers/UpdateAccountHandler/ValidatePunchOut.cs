/*
 * Blocks account updates while a punch-out session is active. It asks the punch-out pipeline for
 * the current session before any later account-update handler runs. A failed lookup becomes an
 * Exception error that carries the pipeline's message. Finding a session becomes a
 * PunchOutSessionError. Only when no session exists does control pass on.
 */
namespace Jalnotec.PunchOut.Services.Handlers.UpdateAccountHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Translation;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using System;

    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        /// <summary>
        /// Order 100 puts this check early, so a rejected request stops before later handlers
        /// change anything.
        /// </summary>
        public override int Order => 100;

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // An empty parameter has no PunchOutSessionId, so the pipeline is left to find the
            // session on its own.
            var getPunchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                // Returning here stops the chain; the pipeline's message is passed through as the
                // error text.
                return this.CreateErrorServiceResult<UpdateAccountResult>(result, SubCode.Exception, getPunchOutSessionResult.Message);
            }

            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                // A non-null session means a punch-out is in progress, and any account update is
                // refused outright.
                return this.CreateErrorServiceResult<UpdateAccountResult>(result, SubCode.PunchOutSessionError);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
