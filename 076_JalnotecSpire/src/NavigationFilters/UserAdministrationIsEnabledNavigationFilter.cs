/*
 * A navigation filter that answers with a 404 result when UserAdministrationEnabled is off in the
 * storefront user permission settings, and returns null otherwise.
 */
using System.Net;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;

namespace Jalnotec.Spire.NavigationFilters
{
    public class UserAdministrationIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly StorefrontUserPermissionsSettings storefrontUserPermissionsSettings;

        public UserAdministrationIsEnabledNavigationFilter(StorefrontUserPermissionsSettings storefrontUserPermissionsSettings)
        {
            this.storefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (!this.storefrontUserPermissionsSettings.UserAdministrationEnabled)
            {
                // Builds the 404 result directly instead of calling NotFoundResult as the other
                // filters here do, so changes to that helper do not reach this filter.
                return new NavigationFilterResult()
                {
                    StatusCode = HttpStatusCode.NotFound
                };
            }

            return null;
        }
    }
}
