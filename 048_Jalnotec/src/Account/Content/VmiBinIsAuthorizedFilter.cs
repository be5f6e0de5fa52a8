/*
 * Authorization filter for VmiBinsPage that names the roles allowed to reach it. It excludes no
 * role by name and sets the remembered-user link flag. The constructor dependencies are passed to
 * the base class.
 */
namespace Jalnotec.Account.Content
{
    using System.Collections.Generic;

    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Mvc;

    /// <summary>
    /// VmiBinsPage also derives from VmiPage, which has its own filter allowing only VMI_Admin;
    /// this filter additionally lists VMI_User.
    /// </summary>
    public class VmiBinIsAuthorizedFilter : IsAuthorizedFilter<VmiBinsPage>
    {
        public VmiBinIsAuthorizedFilter(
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
                // A fresh empty list on each read, so this filter disallows no role by name.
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
