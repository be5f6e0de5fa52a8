/*
 * Removes the user setup ship-to page from punch-out sessions; the base filter's check hides the
 * link and sends the request to the home page.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class UserSetupShipToPageDisallowFilter : DisallowForPunchoutFilter<UserSetupShipToPage>
    {
        public UserSetupShipToPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
