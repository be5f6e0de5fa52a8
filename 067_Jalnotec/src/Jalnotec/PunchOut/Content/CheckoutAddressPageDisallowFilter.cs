using Jalnotec.Cart.Content;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    /// <summary>
    /// Hides the checkout address link during punchout and redirects home; the sibling address
    /// filter also redirects.
    /// </summary>
    public class CheckoutAddressPageDisallowFilter : DisallowForPunchoutFilter<CheckoutAddressPage>
    {
        public CheckoutAddressPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
