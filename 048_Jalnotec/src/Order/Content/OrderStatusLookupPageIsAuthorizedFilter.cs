/*
 * Sets the authorization rules for the status lookup page. No role is required, Requisitioner is
 * refused, and guests and remembered users are allowed. AllowAnonymous returns true for every page
 * instance, so visitors who have not signed in can reach the page.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Order.Content;

public class OrderStatusLookupPageIsAuthorizedFilter : IsAuthorizedFilter<OrderStatusLookupPage>
{
    public OrderStatusLookupPageIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities) : base(actionResultFactory, authenticationService, userProfileUtilities)
    {
    }

    public override IList<string> RolesAllowed => new List<string>();

    /// <summary>
    /// Requisitioner is the only role turned away; the same list appears on the guest status page
    /// and in OrdersIsAuthorizedFilter.
    /// </summary>
    public override IList<string> RolesDisallowed => new List<string>()
    {
        "Requisitioner",
    };

    public override bool DisplayLinkForRememberedUser => true;

    public override bool IsAllowedForGuestUser => true;

    protected override bool AllowAnonymous(OrderStatusLookupPage page)
    {
        return true;
    }
}
