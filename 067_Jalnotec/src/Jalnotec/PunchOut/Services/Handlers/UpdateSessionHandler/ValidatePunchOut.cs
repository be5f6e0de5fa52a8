/*
 * Limits which session updates are allowed while a punch-out session is active. It looks up the
 * current session through the punch-out pipeline. A failed lookup returns an Exception error with
 * the pipeline's message. With a session present, only the password and ship-to changes are
 * refused. Without a session, every update passes to the next handler.
 */
namespace Jalnotec.PunchOut.Services.Handlers.UpdateSessionHandler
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
    public sealed class ValidatePunchOut : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        /// <summary>
        /// Order 100 runs this check before the handlers that apply the session change.
        /// </summary>
        public override int Order => 100;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            var getPunchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                // The error result ends the chain and carries the lookup's message unchanged.
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.Exception, getPunchOutSessionResult.Message);
            }

            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                // Any one of these is enough to refuse: a reset request, a non-blank current or
                // new password, or any ShipToId. For example, a request that only changes fields
                // outside this list passes even during punch-out.
                if (parameter.ResetPassword || !parameter.Password.IsBlank() || !parameter.NewPassword.IsBlank() || parameter.ShipToId != null)
                {
                    return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.PunchOutSessionError);
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
