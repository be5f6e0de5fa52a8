/*
 * Blocks account updates during a punch-out session: at order 100 in the update-account chain, a
 * present session makes it return an InvalidOperation error result without calling the next
 * handler, so no handler after it runs. Without a session the call passes straight on.
 */
using Jalnotec.Account.Services.Handlers.UpdateAccountHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.UpdateAccountHandler
{
    [DependencyName("ValidatePunchout")]
    public sealed class ValidatePunchout : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public ValidatePunchout(
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override int Order => 100;

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            if (this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Returning here instead of calling NextHandler is what stops the update.
                return this.CreateErrorServiceResult(result, DefaultSubCodes.InvalidOperation);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
