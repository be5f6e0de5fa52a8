/*
 * Signs the current user out in two handlers that change state and leave the result untouched. The
 * first ends the authentication session and swaps the request's principal for an anonymous one. It
 * also clears the bill-to, ship-to, persona and remembered user profile held by the site context.
 * The second deletes the four cookies that carry impersonation data.
 */
namespace Jalnotec.Account.Services.Handlers.RemoveSessionHandler
{
    using System.Security.Claims;
    using System.Security.Principal;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("RemoveSession")]
    public sealed class RemoveSession : HandlerBase<RemoveSessionParameter, RemoveSessionResult>
    {
        private IAuthenticationService _authenticationService;
        private ISiteContextServiceFactory _siteContextServiceFactory;

        public RemoveSession(
            IAuthenticationService authenticationService,
            ISiteContextServiceFactory siteContextServiceFactory)
        {
            this._authenticationService = authenticationService;
            this._siteContextServiceFactory = siteContextServiceFactory;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override RemoveSessionResult Execute(
            IUnitOfWork unitOfWork,
            RemoveSessionParameter parameter,
            RemoveSessionResult result)
        {
            // Read once up front. It is null outside an HTTP request, and then only the principal
            // swap is skipped.
            var context = HttpContextProvider.Current.HttpContext;

            this._authenticationService.SignOut();

            if (context != null)
            {
                // An identity with an empty name and no roles, so code later in the same request
                // no longer sees the signed-in user.
                context.User = new GenericPrincipal(new GenericIdentity(string.Empty), null);
            }

            // Clears the customer and persona choices tied to the session that just ended.
            var siteContext = this._siteContextServiceFactory.GetSiteContextService();
            siteContext.SetBillTo(null);
            siteContext.SetShipTo(null);
            siteContext.SetPersona(null, false);
            // Passing null as the profile clears the remembered user.
            siteContext.SetRememberedUserProfile(new SetRememberedUserProfileParameter(null, 30));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("RemoveImpersonateCookies")]
    public sealed class RemoveImpersonateCookies : HandlerBase<RemoveSessionParameter, RemoveSessionResult>
    {
        private ICookieManager _cookieManager;

        public RemoveImpersonateCookies(ICookieManager cookieManager)
        {
            this._cookieManager = cookieManager;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override RemoveSessionResult Execute(
            IUnitOfWork unitOfWork,
            RemoveSessionParameter parameter,
            RemoveSessionResult result)
        {
            // Each Remove is called unconditionally, whether or not an impersonation was active.
            this._cookieManager.Remove("ImpersonateUserId");
            this._cookieManager.Remove("ImpersonateWebsiteId");
            this._cookieManager.Remove("ImpersonateSignature");
            this._cookieManager.Remove("ImpersonateBy");

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
