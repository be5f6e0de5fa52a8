/*
 * Hides the change-customer link in the session result while a punch-out session exists; outside
 * punch-out the result is untouched. In both cases the next handler in the chain runs afterwards
 * and receives the same result object.
 */
using Jalnotec.Account.Services.Handlers.GetSessionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public GetPunchoutSettings(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override int Order => 1000;

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            // Only the presence of a session matters here, so the session itself is not loaded.
            if (!this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.DisplayChangeCustomerLink = false;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
