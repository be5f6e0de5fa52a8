/*
 * A navigation filter that answers with the base class's not-found result when AllowCreateAccount
 * is off in the storefront user permission settings. When account creation is allowed it returns
 * null and produces no result.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;

namespace Jalnotec.Spire.NavigationFilters
{
	public sealed class CreateAccountIsEnabledNavigationFilter : BaseNavigationFilter
    {
	    private readonly StorefrontUserPermissionsSettings userPermissionSettings;

		public CreateAccountIsEnabledNavigationFilter(StorefrontUserPermissionsSettings userPermissionSettings)
		{
		    this.userPermissionSettings = userPermissionSettings;
		}

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
	        if (!this.userPermissionSettings.AllowCreateAccount)
	        {
		        return this.NotFoundResult();
	        }

			return null;
        }
	}
}
