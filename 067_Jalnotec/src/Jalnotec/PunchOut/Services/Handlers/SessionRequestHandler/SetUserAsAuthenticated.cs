/*
 * Marks the session's user profile as signed in by passing its UserName to IAuthenticationService,
 * then continues the chain with result unchanged. At Order 700 it runs after the session is loaded
 * (500) and the access is recorded (600), and before the site context is set (800). UserProfile
 * must be set, because it is dereferenced without a null check.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Security;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName(nameof(SetUserAsAuthenticated))]
    public sealed class SetUserAsAuthenticated : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private readonly IAuthenticationService authenticationService;

        public override int Order
        {
            get { return 700; }
        }

        public SetUserAsAuthenticated(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, 
            SessionRequestResult result)
        {
            this.authenticationService.SetUserAsAuthenticated(result.PunchOutSession.UserProfile.UserName);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
