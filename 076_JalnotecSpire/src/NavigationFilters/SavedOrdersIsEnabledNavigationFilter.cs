/*
 * A navigation filter that returns the base class's not-found result when SavedOrdersEnabled is
 * off in the cart settings, and null when saved orders are enabled.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Spire.NavigationFilters
{
	public sealed class SavedOrdersIsEnabledNavigationFilter : BaseNavigationFilter
    {
	    private readonly CartSettings cartSettings;

		public SavedOrdersIsEnabledNavigationFilter(CartSettings cartSettings)
		{
		    this.cartSettings = cartSettings;
		}

		public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
		{
			if (!this.cartSettings.SavedOrdersEnabled)
			{
				return NotFoundResult();
			}

            return null;
		}
	}
}
