/*
 * Sets the role lists that the authorization filter applies to the requisition page, and turns on
 * the link display for remembered users.
 */
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;
using System.Collections.Generic;

namespace Jalnotec.Requisition.Content
{
    public class RequisitionIsAuthorizedFilter : IsAuthorizedFilter<RequisitionPage>
    {
        public RequisitionIsAuthorizedFilter(
            IActionResultFactory actionResultFactory,
            IAuthenticationService authenticationService,
            IUserProfileUtilities userProfileUtilities)
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        /// <summary>
        /// Administrator and Buyer3 are allowed and Requisitioner is disallowed. Each access builds
        /// a new list, so changes to a returned list do not persist.
        /// </summary>
        public override IList<string> RolesAllowed =>
            new List<string>
            {
                "Administrator",
                "Buyer3"
            };

        public override IList<string> RolesDisallowed =>
            new List<string>
            {
                "Requisitioner"
            };

        public override bool DisplayLinkForRememberedUser => true;
    }
}
