/*
 * Gates requisition navigation on a setting. Apply returns a not-found result when the
 * requisitions setting is disabled, and null otherwise, meaning this filter produces no result of
 * its own.
 */
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.Spire;

namespace Jalnotec.Requisition.Spire
{
    public sealed class RequisitionIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly RequisitionsSettings requisitionsSettings;

        public RequisitionIsEnabledNavigationFilter(RequisitionsSettings requisitionsSettings)
        {
            this.requisitionsSettings = requisitionsSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (!requisitionsSettings.Enabled)
            {
                return this.NotFoundResult();
            }

            return null;
        }
    }
}
