/*
 * Shuts the my-account page during punch-out through the base filter's session check, which hides
 * the link and swaps in a home-page redirect.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class MyAccountPageDisallowFilter : DisallowForPunchoutFilter<MyAccountPage>
    {
        public MyAccountPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
