/*
 * Authorization filter bound to the abstract UserAdministrationContentPage, so it targets that
 * base rather than one concrete page. It supplies the allowed and disallowed role names and the
 * remembered-user link flag that the IsAuthorizedFilter base class reads. The three constructor
 * dependencies are handed straight to the base.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using System.Collections.Generic;

    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Mvc;

    public class UserAdministrationIsAuthorizedFilter : IsAuthorizedFilter<UserAdministrationContentPage>
    {
        public UserAdministrationIsAuthorizedFilter(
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
                // A new list is built on every read, so a caller that changes the returned list
                // does not change what later reads return.
                return new List<string>
                {
                    "Administrator"
                };
            }
        }

        public override IList<string> RolesDisallowed
        {
            get
            {
                // Requisitioner is listed as disallowed even though it is not among the allowed
                // roles; how the two lists combine is decided by the base class.
                return new List<string>
                {
                    "Requisitioner"
                };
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
