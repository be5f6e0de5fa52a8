/*
 * Authorization filter for CheckoutAddressPage that names no allowed or refused roles and lets
 * guest users through. Each role property builds a new empty list on every read, so a caller that
 * changes the returned list changes nothing that is kept.
 */
#pragma warning disable 1591

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.ContentLibrary.Filters;
    using System.Collections.Generic;
    using Jalnotec.WebFramework.Mvc;

    public class CheckoutAddressIsAuthorizedFilter : IsAuthorizedFilter<CheckoutAddressPage>
    {
        public CheckoutAddressIsAuthorizedFilter(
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
