/*
 * Authorization filter for VMILocationsPage that names its allowed roles. It excludes no role by
 * name and sets the remembered-user link flag. The constructor passes its dependencies to the base
 * class.
 */
namespace Jalnotec.Account.Content
{
    using System.Collections.Generic;

    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Mvc;

    public class VMILocationsIsAuthorizedFilter : IsAuthorizedFilter<VMILocationsPage>
    {
        public VMILocationsIsAuthorizedFilter(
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
                // Both VMI roles may reach the locations page, matching the details, bins,
                // reporting and dashboard filters.
                return new List<string>
                {
                    "VMI_Admin",
                    "VMI_User"
                };
            }
        }

        public override IList<string> RolesDisallowed
        {
            get
            {
                // Returns a new empty list on each read, so no role is excluded by this filter's
                // own list.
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
