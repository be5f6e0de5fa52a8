/*
 * Decides whether the order status page answers not found: Apply gives NotFoundResult when guest
 * order lookup is off or real-time calls are on. Only AllowGuestOrderLookup true together with
 * UseRealTimeCalls false yields null.
 */
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Spire;
using Jalnotec.Order.SystemSettings;

namespace Jalnotec.Order.Spire
{
    public sealed class OrderStatusPageIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly OrderHistorySettings orderHistorySettings;

        public OrderStatusPageIsEnabledNavigationFilter(OrderHistorySettings orderHistorySettings)
        {
            this.orderHistorySettings = orderHistorySettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            return !orderHistorySettings.AllowGuestOrderLookup || orderHistorySettings.UseRealTimeCalls ? NotFoundResult() : null;
        }
    }
}
