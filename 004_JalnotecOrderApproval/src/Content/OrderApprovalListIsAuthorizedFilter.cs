/*
 * Decides which roles may open the order approval list page. Buyer1, Buyer2, Buyer3 and
 * Administrator are allowed, Requisitioner is disallowed, and remembered users get a link. These
 * values reach the base filter through property overrides.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.OrderApproval.Content
{
    public class OrderApprovalListIsAuthorizedFilter : IsAuthorizedFilter<OrderApprovalListPage>
    {
        private readonly string[] suitableRoles = new[] { "Buyer1", "Buyer2", "Buyer3", "Administrator" };

        public OrderApprovalListIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities) 
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {            
        }

        /// <summary>
        /// Returns the fixed-size array itself, so calling Add on it through IList throws.
        /// </summary>
        public override IList<string> RolesAllowed => this.suitableRoles;
        /// <summary>
        /// A new list is built on every read, so a caller that changes it does not affect later
        /// reads.
        /// </summary>
        public override IList<string> RolesDisallowed => new List<string>
        {
            "Requisitioner"
        };

        public override bool DisplayLinkForRememberedUser => true;
    }
}
