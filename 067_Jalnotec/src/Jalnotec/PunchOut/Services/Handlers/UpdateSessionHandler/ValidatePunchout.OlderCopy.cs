/*
 * Limits session updates during punch-out: password resets, password changes and ship-to changes
 * are refused with an InvalidOperation error, while other session updates, and every update
 * outside punch-out, continue down the chain.
 */
using Jalnotec.Account.Services.Handlers.UpdateSessionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.UpdateSessionHandler
{
    [DependencyName("ValidatePunchout")]
    public sealed class ValidatePunchout : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public ValidatePunchout(
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override int Order => 100;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            if (this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Any single trigger is enough: ResetPassword true, a non-blank current or new
                // password, or any ShipToId value; a request with none of these set passes through
                // even inside punch-out.
                if (parameter.ResetPassword || !parameter.Password.IsBlank() || !parameter.NewPassword.IsBlank() || parameter.ShipToId.HasValue)
                {
                    return this.CreateErrorServiceResult(result, DefaultSubCodes.InvalidOperation);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
