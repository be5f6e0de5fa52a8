using Jalnotec.Cart.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    /// <summary>
    /// Blocks the checkout address page during a PunchOut session by sending the buyer home.
    /// </summary>
    public class CheckoutAddressPageDisallowFilter : DisallowForPunchOutFilter<CheckoutAddressPage>
    {
        public CheckoutAddressPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline)
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
