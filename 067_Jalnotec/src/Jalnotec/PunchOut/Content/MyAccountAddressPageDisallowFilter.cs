/*
 * Applies the shared punch-out block to the my-account address page, so an active session hides
 * its link and redirects the visitor home instead.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class MyAccountAddressPageDisallowFilter : DisallowForPunchoutFilter<MyAccountAddressPage>
    {
        public MyAccountAddressPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
