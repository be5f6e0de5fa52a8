/*
 * Marks the session's user as authenticated by user name, using IAuthenticationService, then hands
 * on to the next handler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName("SetUserAsAuthenticated")]
    public sealed class SetUserAsAuthenticated : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private readonly IAuthenticationService authenticationService;

        public SetUserAsAuthenticated(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, SessionRequestResult result)
        {
            // Only the UserName of the session's UserProfile is passed. Nothing is checked here,
            // so a session without a user profile fails on this line rather than with an error
            // result.
            this.authenticationService.SetUserAsAuthenticated(result.PunchOutSession.UserProfile.UserName);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
