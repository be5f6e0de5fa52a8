/*
 * Redirects users who are already signed in away from the Sign In page. A signed-in, non-guest
 * user who is allowed on the current website is sent to My Account. Guests, anonymous visitors and
 * signed-in users who are not allowed on this website get null and see the sign-in page.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Account.Content
{
    public class SignInPageIsAuthenticatedFilter : IFilter<SignInPage>
    {
        private readonly Lazy<IActionResultFactory> actionResultFactory;
        private readonly Lazy<IAuthenticationService> authenticationService;
        protected readonly IUserProfileUtilities UserProfileUtilities;

        public SignInPageIsAuthenticatedFilter(Lazy<IActionResultFactory> actionResultFactory, Lazy<IAuthenticationService> authenticationService, IUserProfileUtilities userProfileUtilities)
        {
            this.actionResultFactory = actionResultFactory;
            this.authenticationService = authenticationService;
            this.UserProfileUtilities = userProfileUtilities;
        }

        public FilterResult Execute(SignInPage page)
        {
            if (this.authenticationService.Value.IsAuthenticated())
            {
                // The comparison with "!= true" treats a missing profile the same as a non-guest,
                // so such a user continues to the website check.
                if (SiteContext.Current.UserProfileDto?.IsGuest != true)
                {
                    // A signed-in user who is not allowed on the current website is not redirected
                    // and stays on the sign-in page.
                    if (!this.UserProfileUtilities.IsAllowedForWebsite(SiteContext.Current.UserProfileDto, SiteContext.Current.WebsiteDto))
                    {
                        return null;
                    }

                    return new FilterResult { DisplayLink = false, ReplacementAction = this.actionResultFactory.Value.RedirectToMyAccountPage() };
                }
            }

            return null;
        }
    }
}
