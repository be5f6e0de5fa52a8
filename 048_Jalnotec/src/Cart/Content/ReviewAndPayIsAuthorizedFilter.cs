/*
 * Authorization filter for ReviewAndPayPage with empty allowed and refused role lists and guest
 * access turned on. Both lists are rebuilt on every read, so a caller that changes one does not
 * alter later results.
 */
#pragma warning disable 1591

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.ContentLibrary.Filters;
    using System.Collections.Generic;
    using Jalnotec.WebFramework.Mvc;

    public class ReviewAndPayIsAuthorizedFilter : IsAuthorizedFilter<ReviewAndPayPage>
    {
        public ReviewAndPayIsAuthorizedFilter(
            IActionResultFactory actionResultFactory,
            IAuthenticationService authenticationService,
            IUserProfileUtilities userProfileUtilities)
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        public override IList<string> RolesAllowed => new List<string>();

        public override IList<string> RolesDisallowed => new List<string>();

        public override bool IsAllowedForGuestUser => true;
    }
}
