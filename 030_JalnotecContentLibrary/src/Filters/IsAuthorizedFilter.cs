/*
 * Decides whether the current user may see a content page. Execute takes the user from
 * SiteContext, trying the signed-in profile first and then a remembered profile.
 * CheckAvailabilityForUser tests website access, required roles, excluded roles and guest status,
 * in that order. A null result lets the page through. Otherwise the FilterResult carries a
 * replacement action, either a sign-in redirect or forbidden, and says whether a link to the page
 * should still show. Subclasses supply the role lists and may override the remembered, guest and
 * anonymous switches.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentLibrary.Filters
{
    /// <summary>
    /// Registered with the dependency system under the name IsAuthorized with order 750.
    /// </summary>
    [DependencyName("IsAuthorized")]
    [DependencyOrder(750)]
    public abstract class IsAuthorizedFilter<T> : IFilter<T>
        where T : ContentPage
    {
        protected readonly IActionResultFactory ActionResultFactory;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly IUserProfileUtilities UserProfileUtilities;

        protected IsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities)
        {
            this.ActionResultFactory = actionResultFactory;
            this.AuthenticationService = authenticationService;
            this.UserProfileUtilities = userProfileUtilities;
        }

        /// <summary>
        /// An empty list skips the required-role check; otherwise the user needs at least one of
        /// these roles, compared case-insensitively.
        /// </summary>
        public abstract IList<string> RolesAllowed { get; }

        /// <summary>
        /// An empty list skips this check; a user holding any one of these roles is forbidden, even
        /// if that user also holds a role in RolesAllowed.
        /// </summary>
        public abstract IList<string> RolesDisallowed { get; }

        /// <summary>
        /// When true, a remembered but not signed-in user is checked exactly as a signed-in user
        /// would be.
        /// </summary>
        public virtual bool IsAllowedForRememberedUser
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Consulted only when remembered users are not admitted: if the remembered user would pass
        /// every check, the result asks for sign-in but keeps the link visible.
        /// </summary>
        public virtual bool DisplayLinkForRememberedUser
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// When false, a signed-in guest profile that passes the website and role checks is still
        /// sent to sign in.
        /// </summary>
        public virtual bool IsAllowedForGuestUser
        {
            get
            {
                return false;
            }
        }

        public virtual FilterResult Execute(T page)
        {
            // A signed-in profile takes precedence, and its result is returned as is, so the
            // remembered and anonymous paths are never reached for it.
            if (SiteContext.Current.UserProfileDto != null)
            {
                return this.CheckAvailabilityForUser(SiteContext.Current.UserProfileDto, page);
            }

            if (SiteContext.Current.RememberedUserProfileDto != null)
            {
                if (this.IsAllowedForRememberedUser)
                {
                    return this.CheckAvailabilityForUser(SiteContext.Current.RememberedUserProfileDto, page);
                }

                // A remembered user who passes every check (a null result) but is not admitted
                // directly gets DisplayLink true with a sign-in redirect; if the checks fail,
                // control falls through to the anonymous path.
                if (this.DisplayLinkForRememberedUser && this.CheckAvailabilityForUser(SiteContext.Current.RememberedUserProfileDto, page) == null)
                {
                    return new FilterResult { DisplayLink = true, ReplacementAction = this.ActionResultFactory.RedirectToSignIn(page.Url) };
                }
            }

            // Reached by anonymous requests and by remembered users not handled above;
            // AllowAnonymous returning true lets the page through.
            if (this.AllowAnonymous(page))
            {
                return null;
            }

            // Everyone else is redirected to sign in with the link hidden.
            return new FilterResult { DisplayLink = false, ReplacementAction = this.ActionResultFactory.RedirectToSignIn(page.Url) };
        }

        /// <summary>
        /// Defaults to false, so anonymous access is denied unless a subclass overrides this for
        /// the given page.
        /// </summary>
        protected virtual bool AllowAnonymous(T page)
        {
            return false;
        }

        /// <summary>
        /// Returns null when the user passes; otherwise the first failing check decides the result.
        /// </summary>
        protected FilterResult CheckAvailabilityForUser(UserProfileDto userProfile, T page)
        {
            // Website access is checked before roles, and failing it yields Forbidden rather than
            // a sign-in redirect.
            if (!this.UserProfileUtilities.IsAllowedForWebsite(userProfile, SiteContext.Current.WebsiteDto))
            {
                return new FilterResult { DisplayLink = false, ReplacementAction = this.ActionResultFactory.Forbidden() };
            }

            // Roles are fetched by user name, once here and again below when both lists are
            // non-empty; e.g. RolesAllowed ["Administrator"] passes a user holding "administrator"
            // because of OrdinalIgnoreCase.
            if (this.RolesAllowed.Any() && !AuthenticationService.GetRolesForUser(userProfile.UserName).Any(o => this.RolesAllowed.Contains(o.RoleName, System.StringComparer.OrdinalIgnoreCase)))
            {
                return new FilterResult { DisplayLink = false, ReplacementAction = this.ActionResultFactory.Forbidden() };
            }

            if (this.RolesDisallowed.Any() && AuthenticationService.GetRolesForUser(userProfile.UserName).Any(o => this.RolesDisallowed.Contains(o.RoleName, System.StringComparer.OrdinalIgnoreCase)))
            {
                return new FilterResult { DisplayLink = false, ReplacementAction = this.ActionResultFactory.Forbidden() };
            }

            // The guest check comes last, so a guest who fails a role check gets Forbidden rather
            // than a sign-in redirect.
            if (userProfile.IsGuest && !this.IsAllowedForGuestUser)
            {
                return new FilterResult { DisplayLink = false, ReplacementAction = this.ActionResultFactory.RedirectToSignIn(page.Url) };
            }

            return null;
        }
    }
}
