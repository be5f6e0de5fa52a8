/*
 * Guards the Reset Password page using the query string of the current request. Signed-in users
 * are redirected to My Account. A missing user id or token, or an unknown user, gets a forbidden
 * result. A token that fails verification redirects to an expired-link page, and the optional
 * "reset" flag picks which one. A valid token returns null and the page renders.
 */
using System;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Account.Content
{
    public class ResetPasswordPageFilter : IFilter<ResetPasswordPage>
    {
        /// <summary>
        /// Both dependencies are Lazy, so they are created only when Execute first reaches their
        /// Value.
        /// </summary>
        private readonly Lazy<IActionResultFactory> actionResultFactory;
        private readonly Lazy<IAuthenticationService> authenticationService;

        public ResetPasswordPageFilter(Lazy<IActionResultFactory> actionResultFactory, Lazy<IAuthenticationService> authenticationService)
        {
            this.actionResultFactory = actionResultFactory;
            this.authenticationService = authenticationService;
        }

        public FilterResult Execute(ResetPasswordPage page)
        {
            // This check comes before any query-string work, so an authenticated user is
            // redirected even when the link is valid.
            if (this.authenticationService.Value.IsAuthenticated())
            {
                return new FilterResult { DisplayLink = false, ReplacementAction = this.actionResultFactory.Value.RedirectToMyAccountPage() };
            }

            var httpContext = HttpContextProvider.Current.HttpContext;

            // With no HTTP context there is nothing to check, and the filter passes.
            if (httpContext == null)
            {
                return null;
            }

            var userId = httpContext.GetQueryStringValue("userId");
            // URL decoding turns "+" into a space, and the Replace puts it back: a token sent as
            // "x+y" decodes to "x y" and is restored to "x+y". A missing token stays null because
            // of the null-conditional operator.
            var resetToken = System.Web.HttpUtility.UrlDecode(httpContext.GetQueryStringValue("resetToken"))?.Replace(" ", "+");
            // The user lookup is skipped for a blank id, which avoids calling the service with
            // nothing.
            var identityUserName = userId.IsBlank() ? null : this.authenticationService.Value.GetIdentityUserNameById(userId);

            // Any one blank value of the three, including a user id that resolves to no name,
            // leads to the forbidden result.
            if (userId.IsBlank() || resetToken.IsBlank() || identityUserName.IsBlank())
            {
                return new FilterResult { DisplayLink = false, ReplacementAction = this.actionResultFactory.Value.Forbidden() };
            }

            // "reset" defaults to true. Only a present value that is not "true"
            // (case-insensitive), such as "false" or "no", selects the activation flow; an absent
            // or blank value keeps the reset flow.
            var reset = true;

            if (httpContext.GetQueryStringValue("reset").IsNotBlank())
            {
                reset = httpContext.GetQueryStringValue("reset").EqualsIgnoreCase("true");
            }

            // Token verification happens only after all the inputs above are present.
            if (this.authenticationService.Value.VerifyPasswordResetTokenForUser(identityUserName, resetToken))
            {
                return null;
            }

            // A failed token goes to the expired reset-password page when reset is true, and to
            // the expired account-activation page otherwise.
            return new FilterResult
            {
                DisplayLink = false,
                ReplacementAction = reset
                    ? this.actionResultFactory.Value.RedirectToExpiredResetPasswordLinkPage()
                    : this.actionResultFactory.Value.RedirectToExpiredAccountActivationLinkPage()
            };
        }
    }
}
