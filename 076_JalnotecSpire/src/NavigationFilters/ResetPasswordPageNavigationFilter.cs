/*
 * A navigation filter that guards the reset-password page. It reads userId, resetToken and reset
 * from the page URL's query, answers 403 when the id, the token or the user name found for the id
 * is blank, and redirects with 302 when the token fails verification. With reset equal to "true"
 * in any letter case the redirect goes to the expired reset-password page, and otherwise to the
 * expired account-activation page. A verified token returns null.
 */
using System;
using System.Net;
using System.Web;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Spire;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class ResetPasswordPageNavigationFilter : BaseNavigationFilter
    {
        public static string UserIdQueryStringKey = "userId";
        public static string ResetTokenQueryStringKey = "resetToken";
        public static string IsPasswordResetQueryStringKey = "reset";

        private readonly IAuthenticationService authenticationService;

        public ResetPasswordPageNavigationFilter(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            // The fixed scheme and host only make the relative URL absolute so Uri.Query can be
            // read; they never leave this method.
            var uri = new System.Uri("https://test.com" + parameter.Url);
            var queryString = HttpUtility.ParseQueryString(uri.Query);
            var userId = queryString[UserIdQueryStringKey];
            var resetToken = queryString[ResetTokenQueryStringKey];
            // The user-name lookup runs before the blank checks, so it is called even when userId
            // is null or blank.
            var userName = this.authenticationService.GetIdentityUserNameById(userId);
            
            if (userId.IsBlank() || resetToken.IsBlank() || userName.IsBlank())
            {
                return new NavigationFilterResult
                       {
                           StatusCode = HttpStatusCode.Forbidden
                       };
            }

            // Verification runs only after all three values are present, so a 302 always means a
            // known user with a non-blank token that did not verify.
            if (!this.authenticationService.VerifyPasswordResetTokenForUser(userName, resetToken))
            {
                // ?.ToLower() makes a missing reset key compare as null instead of throwing, and
                // lets "TRUE" or "True" match.
                return new NavigationFilterResult
                       {
                           StatusCode = HttpStatusCode.Found,
                           RedirectTo = queryString[IsPasswordResetQueryStringKey]?.ToLower() == "true"? "/redirectTo/ExpiredResetPasswordlinkPage": "/redirectTo/ExpiredAccountActivationlinkPage"
                       };
            }

            return null;
        }
    }
}
