/*
 * Ends a user's session. It abandons the ASP.NET session when one exists, signs out, then clears
 * the chosen bill-to, ship-to, persona and remembered user in the site context. Afterwards it
 * passes the result to the next handler.
 */
namespace Jalnotec.Account.Services.Handlers
{
    using System.Web;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("RemoveSessionHandler")]
    public class RemoveSessionHandler : HandlerBase<RemoveSessionParameter, RemoveSessionResult>
    {
        protected readonly IAuthenticationService AuthenticationService;

        protected readonly HttpContextBase HttpContextBase;

        protected readonly ISiteContextService SiteContextService;

        public RemoveSessionHandler(IAuthenticationService authenticationService, ISiteContextServiceFactory siteContextServiceFactory, HttpContextBase httpContextBase)
        {
            this.AuthenticationService = authenticationService;
            // The site context service is fetched once here and kept for the handler's lifetime
            // rather than looked up on each call.
            this.SiteContextService = siteContextServiceFactory.GetSiteContextService();
            this.HttpContextBase = httpContextBase;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override RemoveSessionResult Execute(IUnitOfWork unitOfWork, RemoveSessionParameter parameter, RemoveSessionResult result)
        {
            // The null-conditionals let this run when there is no HTTP context or no session.
            this.HttpContextBase?.Session?.Abandon();

            this.AuthenticationService.SignOut();
            this.SiteContextService.SetBillTo(null);
            this.SiteContextService.SetShipTo(null);
            this.SiteContextService.SetPersona(null, false);
            // A null profile means no user stays remembered after sign-out.
            this.SiteContextService.SetRememberedUserProfile(new SetRememberedUserProfileParameter(null, 30));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
