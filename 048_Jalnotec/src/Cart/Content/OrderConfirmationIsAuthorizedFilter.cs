/*
 * Authorization filter for OrderConfirmationPage that lists no allowed or refused roles and admits
 * guest users. The role properties return a fresh empty list on each read, so edits a caller makes
 * to a returned list are not kept.
 */
#pragma warning disable 1591

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.ContentLibrary.Filters;
    using System.Collections.Generic;
    using Jalnotec.WebFramework.Mvc;

    public class OrderConfirmationIsAuthorizedFilter : IsAuthorizedFilter<OrderConfirmationPage>
    {
        public OrderConfirmationIsAuthorizedFilter(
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
