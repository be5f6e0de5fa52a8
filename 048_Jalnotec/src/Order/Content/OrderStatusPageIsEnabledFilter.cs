/*
 * Enables the guest status page only when guest order lookup is allowed and real-time calls are
 * off. Unlike the lookup page's filter, it does not redirect signed-in users.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Order.SystemSettings;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Order.Content;

public class OrderStatusPageIsEnabledFilter : IsEnabledFilter<OrderStatusPage>
{
    protected readonly OrderHistorySettings OrderHistorySettings;

    public OrderStatusPageIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, OrderHistorySettings orderHistorySettings)
        : base(actionResultFactory, unitOfWorkFactory)
    {
        OrderHistorySettings = orderHistorySettings;
    }

    public override FilterResult Execute(OrderStatusPage page)
    {
        // Example: AllowGuestOrderLookup true with UseRealTimeCalls true still yields
        // NotEnabledResult.
        if (!OrderHistorySettings.AllowGuestOrderLookup || OrderHistorySettings.UseRealTimeCalls)
        {
            return NotEnabledResult();
        }

        return null;
    }
}
