using Jalnotec.Cart.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    /// <summary>
    /// Hides the checkout address link during punchout; ordered after the sibling address filter, so
    /// the buyer is sent to submit the requisition rather than home.
    /// </summary>
    [DependencyOrder(101)]
    public class CheckoutAddressPageDisallowFilter : DisallowForPunchoutFilter<CheckoutAddressPage>
    {
        public CheckoutAddressPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
