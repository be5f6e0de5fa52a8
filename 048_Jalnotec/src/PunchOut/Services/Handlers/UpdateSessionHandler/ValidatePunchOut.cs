/*
 * Limits session updates while a punch-out session is active, rather than blocking them outright.
 * After a successful lookup through the injected pipeline, a found session rejects the request
 * only if it asks to reset the password, sets a password or new password, or changes the ship-to.
 * Other session updates pass to the next handler, and a failed lookup returns an error carrying
 * the pipeline's message.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.PunchOut.Services.Handlers.UpdateSessionHandler
{
    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private IPunchOutPipeline PunchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            PunchOutPipeline = punchOutPipeline;
        }

        public override int Order => 100;

        public override UpdateSessionResult Execute(
            IUnitOfWork unitOfWork,
            UpdateSessionParameter parameter,
            UpdateSessionResult result)
        {
            GetPunchOutSessionResult getPunchOutSessionResult = PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UnexpectedParameterError, getPunchOutSessionResult.Message);
            }

            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                // Passwords made only of whitespace count as absent, so Password = "  " with no
                // other field set still passes. Any non-null ShipToId is rejected.
                if (
                    parameter.ResetPassword
                    || !string.IsNullOrWhiteSpace(parameter.Password)
                    || !string.IsNullOrWhiteSpace(parameter.NewPassword)
                    || parameter.ShipToId != null
                    )
                {
                    return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.PunchOutPageDisabled);
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
