using Jalnotec.Cart.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    /// <summary>
    /// Blocks the checkout address page during a PunchOut session; ordered after
    /// CheckoutAddressPageFilter, so the buyer is sent to the requisition rather than home.
    /// </summary>
    [DependencyOrder(101)]
    public class CheckoutAddressPageDisallowFilter : DisallowForPunchOutFilter<CheckoutAddressPage>
    {
        public CheckoutAddressPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline)
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
