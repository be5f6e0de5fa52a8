/*
 * Decides whether the guest lookup page is shown. A signed-in non-guest user is redirected to
 * OrdersPage with the link hidden. Otherwise the page is reported not enabled unless guest lookup
 * is allowed and real-time calls are off, and null is returned when both checks pass.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Order.SystemSettings;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Order.Content;

public class OrderStatusLookupPageIsEnabledFilter : IsEnabledFilter<OrderStatusLookupPage>
{
    protected readonly OrderHistorySettings OrderHistorySettings;

    public OrderStatusLookupPageIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, OrderHistorySettings orderHistorySettings)
        : base(actionResultFactory, unitOfWorkFactory)
    {
        this.OrderHistorySettings = orderHistorySettings;
    }

    public override FilterResult Execute(OrderStatusLookupPage page)
    {
        UserProfileDto userProfileDto = SiteContext.Current.UserProfileDto;
        // This check runs first, so a signed-in customer is sent to order history even when guest
        // lookup is switched off. A null profile falls through to the settings check.
        if (userProfileDto != null && !userProfileDto.IsGuest)
        {
            return new FilterResult()
            {
                DisplayLink = false,
                ReplacementAction = ActionResultFactory.RedirectTo<OrdersPage>(),
            };
        }

        if (!OrderHistorySettings.AllowGuestOrderLookup || OrderHistorySettings.UseRealTimeCalls)
        {
            return NotEnabledResult();
        }

        return null;
    }
}
