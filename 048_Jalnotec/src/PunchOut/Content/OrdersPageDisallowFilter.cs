/*
 * Applies the PunchOut disallow filter to OrdersPage, so a PunchOut session redirects it home with
 * DisplayLink false.
 */
using Jalnotec.Order.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class OrdersPageDisallowFilter : DisallowForPunchOutFilter<OrdersPage>
    {
        public OrdersPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
