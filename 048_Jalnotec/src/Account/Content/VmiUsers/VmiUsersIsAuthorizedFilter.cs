/*
 * Authorization filter for VmiUsersPage that allows a single role. It excludes no role by name and
 * sets the remembered-user link flag. The constructor passes its three dependencies to the base
 * class.
 */
namespace Jalnotec.Account.Content.VmiUsers
{
    using System.Collections.Generic;

    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Mvc;

    public class VmiUsersIsAuthorizedFilter : IsAuthorizedFilter<VmiUsersPage>
    {
        public VmiUsersIsAuthorizedFilter(
            IActionResultFactory actionResultFactory,
            IAuthenticationService authenticationService,
            IUserProfileUtilities userProfileUtilities)
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        public override IList<string> RolesAllowed
        {
            get
            {
                // Only VMI_Admin is listed, so VMI_User is not among the allowed roles for this
                // page.
                return new List<string>
                {
                    "VMI_Admin"
                };
            }
        }

        public override IList<string> RolesDisallowed
        {
            get
            {
                // Each read returns a new empty list.
                return new List<string>();
            }
        }

        public override bool DisplayLinkForRememberedUser
        {
            get
            {
                return true;
            }
        }
    }
}
