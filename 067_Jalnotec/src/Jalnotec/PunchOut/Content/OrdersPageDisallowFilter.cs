/*
 * Keeps the orders page out of punch-out: the shared base filter hides its link and redirects home
 * whenever a session exists.
 */
using Jalnotec.Order.Content;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class OrdersPageDisallowFilter : DisallowForPunchoutFilter<OrdersPage>
    {
        public OrdersPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
