/*
 * Marks the sign-in user as authenticated through the authentication service, passing on the
 * keep-me-signed-in flag, and stamps the profile's last login time before handing on. It reads
 * result.UserProfile, which the add-session ValidateContext handler fills, so that handler has to
 * have run before this one.
 */
using Jalnotec.Account.Services.Handlers.AddSessionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    [DependencyName("SetUserAsAuthenticated")]
    public sealed class SetUserAsAuthenticated : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private readonly IAuthenticationService authenticationService;

        public SetUserAsAuthenticated(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override int Order => 600;

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            this.authenticationService.SetUserAsAuthenticated(parameter.UserName, parameter.KeepMeSignedIn);

            // Only the in-memory profile entity is changed here; nothing in this handler saves it
            // through the unit of work.
            result.UserProfile.LastLoginOn = DateTimeProvider.Current.Now;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
