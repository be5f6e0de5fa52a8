/*
 * Authorization filter for every invoice page type. It passes its dependencies to the base
 * IsAuthorizedFilter and overrides the roles allowed, the roles disallowed and the remembered-user
 * link flag.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Invoice.Content
{
    public class InvoiceIsAuthorizedFilter : IsAuthorizedFilter<InvoiceContentPage>
    {
        public InvoiceIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities)
            : base(actionResultFactory, authenticationService, userProfileUtilities)
        {
        }

        /// <summary>
        /// A new list is built on each read, so a caller that changes the returned list does not
        /// affect later reads.
        /// </summary>
        public override IList<string> RolesAllowed => new List<string> { "Administrator", "Buyer3" };

        public override IList<string> RolesDisallowed => new List<string> { "Requisitioner", "Buyer1", "Buyer2" };

        public override bool DisplayLinkForRememberedUser => true;
    }
}
