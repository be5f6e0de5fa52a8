/*
 * A navigation filter that answers not found while the ImpersonateUserId cookie holds a parseable
 * GUID, and returns null otherwise. The cookie is read through the cookie manager on each Apply.
 */
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Spire;
using System;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class ImpersonationSessionIsActiveNavigationFilter : BaseNavigationFilter
    {
        private readonly ICookieManager cookieManager;

        public ImpersonationSessionIsActiveNavigationFilter(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (this.CurrentSessionIsActiveImpersonationSession())
            {
                return NotFoundResult();
            }

            return null;
        }

        private bool CurrentSessionIsActiveImpersonationSession()
        {
            var cookieValue = this.cookieManager.Get("ImpersonateUserId");
            // Only the GUID format is checked. A missing, empty or malformed cookie counts as no
            // session, and any well-formed GUID counts as one, whatever user it names.
            return Guid.TryParse(cookieValue, out _);
        }
    }
}
