/*
 * Provides the abstract base that both the saved-order list and detail pages derive from, together
 * with an authorization filter typed to that base. The filter names no allowed roles, refuses the
 * Requisitioner role, and shows a link to remembered users. Its role lists are rebuilt on every
 * read.
 */
#pragma warning disable 1591

using System.Collections.Generic;

using Jalnotec.ContentLibrary.Filters;
using Jalnotec.ContentLibrary.Pages;

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Mvc;

    public abstract class SavedOrderPage : AuthenticatedContentPage
    {
        /// <summary>
        /// Protected, so only derived page types can be constructed.
        /// </summary>
        protected SavedOrderPage()
        {
        }
    }

    public class SavedOrdersIsAuthorizedFilter : IsAuthorizedFilter<SavedOrderPage>
    {
        public SavedOrdersIsAuthorizedFilter(
            IActionResultFactory actionResultFactory,
            IAuthenticationService authenticationService,
            IUserProfileUtilities userProfileUtilities) : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        public override IList<string> RolesAllowed => new List<string>();

        public override IList<string> RolesDisallowed => new List<string>() { "Requisitioner" };

        public override bool DisplayLinkForRememberedUser => true;
    }
}
