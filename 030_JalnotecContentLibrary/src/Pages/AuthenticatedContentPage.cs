/*
 * Declares an abstract page type with no members of its own, and a filter registered under the
 * dependency name "IsAuthorized" that applies the generic authorization filter to
 * AuthenticatedContentPage. The filter gives its base empty role lists and turns on the
 * remembered-user link.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentLibrary.Pages
{
    public abstract class AuthenticatedContentPage : ContentPage
    {
    }

    [DependencyName("IsAuthorized")]
    public class AuthenticatedContentPageFilter : IsAuthorizedFilter<AuthenticatedContentPage>
    {
        /// <summary>
        /// All three dependencies pass straight to the base filter, and this class adds no state.
        /// </summary>
        public AuthenticatedContentPageFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities)
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        /// <summary>
        /// A new empty list is built on every read, so anything a caller adds to it is gone by the
        /// next read.
        /// </summary>
        public override IList<string> RolesAllowed
        {
            get
            {
                return new List<string>();
            }
        }

        public override IList<string> RolesDisallowed
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Fixed at true, and there is no setter.
        /// </summary>
        public override bool DisplayLinkForRememberedUser { get { return true; } }
    }
}
