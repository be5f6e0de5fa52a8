/*
 * Sets the authorization rules for the guest status page, which match the lookup page's rules: no
 * required roles, Requisitioner refused, guests and remembered users let through, and
 * AllowAnonymous true for any page instance.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Order.Content;

public class OrderStatusPageIsAuthorizedFilter : IsAuthorizedFilter<OrderStatusPage>
{
    public OrderStatusPageIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities) : base(actionResultFactory, authenticationService, userProfileUtilities)
    {
    }

    public override IList<string> RolesAllowed => new List<string>();

    /// <summary>
    /// Requisitioner is the only refused role, the same list the lookup page and
    /// OrdersIsAuthorizedFilter use.
    /// </summary>
    public override IList<string> RolesDisallowed => new List<string>()
    {
        "Requisitioner",
    };

    public override bool DisplayLinkForRememberedUser => true;

    public override bool IsAllowedForGuestUser => true;

    protected override bool AllowAnonymous(OrderStatusPage page)
    {
        return true;
    }
}
