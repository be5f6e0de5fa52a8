/*
 * Loads the current session after sign-in and puts it on the AddSession result. If loading fails,
 * it signs the user out and returns the session call's error. Otherwise it copies the
 * restricted-product flag already stored on the result into the session result and marks that
 * session as authenticated before passing control on.
 */
using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    [DependencyName("CreateGetSessionResult")]
    public sealed class CreateGetSessionResult : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private readonly ISessionService sessionService;
        private readonly Lazy<IAuthenticationService> authenticationService;

        public CreateGetSessionResult(ISessionService sessionService, Lazy<IAuthenticationService> authenticationService)
        {
            this.sessionService = sessionService;
            this.authenticationService = authenticationService;
        }

        /// <summary>
        /// Order 900 comes after UpdateCart's 800, and UpdateCart sets the
        /// IsRestrictedProductExistInCart value that is copied below.
        /// </summary>
        public override int Order => 900;

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            var sessionResult = this.sessionService.GetSession(new GetSessionParameter());
            if (sessionResult.ResultCode != ResultCode.Success)
            {
                // Signing out on failure keeps a user from staying signed in without a loaded
                // session.
                this.authenticationService.Value.SignOut();
                return this.CreateErrorServiceResult(result, sessionResult.SubCode, sessionResult.Message);
            }
            result.GetSessionResult = sessionResult;
            result.GetSessionResult.IsRestrictedProductExistInCart = result.IsRestrictedProductExistInCart;
            result.GetSessionResult.IsAuthenticated = true;
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
