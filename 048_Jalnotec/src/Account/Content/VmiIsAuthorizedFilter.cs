/*
 * Authorization filter bound to the abstract VmiPage, which VmiBinsPage and VmiReportingPage
 * derive from. It lists a single allowed role and no disallowed roles, and it sets the
 * remembered-user link flag.
 */
namespace Jalnotec.Account.Content
{
    using System.Collections.Generic;

    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Mvc;

    public class VmiIsAuthorizedFilter : IsAuthorizedFilter<VmiPage>
    {
        public VmiIsAuthorizedFilter(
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
                // Only VMI_Admin is listed, which is narrower than the per-page filters for bins
                // and reporting, which also list VMI_User.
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
                // Returns a new empty list on each read.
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
