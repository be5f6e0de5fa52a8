/*
 * Sets role rules for the saved-payments page and leaves the access decision to the base
 * IsAuthorizedFilter.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Account.Content
{
    public class MySavedPaymentsPageIsAuthorizedFilter : IsAuthorizedFilter<MySavedPaymentsPage>
    {
        public MySavedPaymentsPageIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities)
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        /// <summary>
        /// Each getter builds a new list on every call, so a caller that changes a returned list
        /// does not affect later checks.
        /// </summary>
        public override IList<string> RolesAllowed => new List<string>();

        /// <summary>
        /// These two roles are named as disallowed for this page, and no allowed roles are listed.
        /// </summary>
        public override IList<string> RolesDisallowed => new List<string>
        {
            "Requisitioner",
            "Buyer1"
        };

        public override bool DisplayLinkForRememberedUser => true;
    }
}
