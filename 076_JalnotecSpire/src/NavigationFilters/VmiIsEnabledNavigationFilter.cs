/*
 * A navigation filter that answers with the base class's not-found result when EnableVmi is off in
 * the general order management settings. When it is on it returns null, producing no result of its
 * own.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Spire.NavigationFilters
{
	public sealed class VmiIsEnabledNavigationFilter : BaseNavigationFilter
    {
		private readonly OrderManagementGeneralSettings orderManagementGeneralSettings;

		public VmiIsEnabledNavigationFilter(OrderManagementGeneralSettings orderManagementGeneralSettings)
		{
			this.orderManagementGeneralSettings = orderManagementGeneralSettings;
		}

		public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
		{
			if (!this.orderManagementGeneralSettings.EnableVmi)
			{
				return NotFoundResult();
			}

			return null;
		}
	}
}
