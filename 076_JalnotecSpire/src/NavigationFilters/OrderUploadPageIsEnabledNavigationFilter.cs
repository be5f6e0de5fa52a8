/*
 * A navigation filter that answers with the base class's not-found result when OrderUploadEnabled
 * is off in the cart settings. When order upload is enabled it returns null, producing no result
 * of its own.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class OrderUploadPageIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly CartSettings cartSettings;

        public OrderUploadPageIsEnabledNavigationFilter(CartSettings cartSettings)
        {
            this.cartSettings = cartSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
	        if (!this.cartSettings.OrderUploadEnabled)
	        {
		        return this.NotFoundResult();
	        }

			return null;
        }
    }
}
