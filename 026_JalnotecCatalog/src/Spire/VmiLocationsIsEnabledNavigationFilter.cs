/*
 * Rejects navigation with the base class's not-found result while the EnableVmi order-management
 * setting is off; otherwise it returns null.
 */
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.Spire;

namespace Jalnotec.Catalog.Spire
{
    public sealed class VmiLocationsIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly OrderManagementGeneralSettings orderManagementGeneralSettings;

        public VmiLocationsIsEnabledNavigationFilter(OrderManagementGeneralSettings orderManagementGeneralSettings)
        {
            this.orderManagementGeneralSettings = orderManagementGeneralSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            // EnableVmi is read on every call rather than at construction.
            if (!orderManagementGeneralSettings.EnableVmi)
            {
                return this.NotFoundResult();
            }

            // Null means this filter supplies no result of its own.
            return null;
        }
    }
}
