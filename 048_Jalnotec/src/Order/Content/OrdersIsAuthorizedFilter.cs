/*
 * Sets the authorization rules shared by every OrdersContentPage. No roles are required,
 * Requisitioner is refused and remembered users are allowed. Anonymous access is granted only to
 * the two guest status pages.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Order.Content
{
    public class OrdersIsAuthorizedFilter : IsAuthorizedFilter<OrdersContentPage>
    {
        public OrdersIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities) : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        public override IList<string> RolesAllowed => new List<string>();

        public override IList<string> RolesDisallowed => new List<string>()
        {
            "Requisitioner",
        };

        public override bool DisplayLinkForRememberedUser => true;

        protected override bool AllowAnonymous(OrdersContentPage page)
        {
            // IsAssignableFrom is called on the page's runtime type, so this is true for an
            // OrderStatusPage or OrderStatusLookupPage instance. OrdersPage and OrderDetailPage
            // give false.
            return page.GetType().IsAssignableFrom(typeof(OrderStatusPage))
                   || page.GetType().IsAssignableFrom(typeof(OrderStatusLookupPage));
        }
    }
}
