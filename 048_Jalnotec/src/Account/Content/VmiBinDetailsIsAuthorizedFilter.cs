/*
 * Sets role rules for the VMI bin details page and leaves the access decision to the base
 * IsAuthorizedFilter.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Account.Content
{
    public class VmiBinDetailsIsAuthorizedFilter : IsAuthorizedFilter<VmiBinDetailsPage>
    {
        public VmiBinDetailsIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities)
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        /// <summary>
        /// Two VMI roles are listed as allowed, and a new list is built on every call.
        /// </summary>
        public override IList<string> RolesAllowed => new List<string>
            {
                "VMI_Admin",
                "VMI_User"
            };

        /// <summary>
        /// No roles are listed as disallowed.
        /// </summary>
        public override IList<string> RolesDisallowed => new List<string>();

        public override bool DisplayLinkForRememberedUser => true;
    }
}
