/*
 * Sets the authorization rules for every VmiOrdersContentPage: two VMI roles are listed as
 * allowed, none are disallowed, and remembered users are accepted.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Order.Content;

/// <summary>
/// This filter does not override AllowAnonymous or IsAllowedForGuestUser, unlike the order filters,
/// so the base class behaviour applies.
/// </summary>
public class VmiOrdersIsAuthorizedFilter : IsAuthorizedFilter<VmiOrdersContentPage>
{
    public VmiOrdersIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities) : base(actionResultFactory, authenticationService, userProfileUtilities)
    {
    }

    public override IList<string> RolesAllowed =>
        new List<string>()
        {
            "VMI_Admin",
            "VMI_User"
        };

    public override IList<string> RolesDisallowed => new List<string>();

    public override bool DisplayLinkForRememberedUser => true;
}
