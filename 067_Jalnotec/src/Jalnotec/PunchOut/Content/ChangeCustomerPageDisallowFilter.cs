/*
 * Stops customer switching during punch-out: while a session is active, the base filter hides the
 * change-customer page link and redirects to the home page.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class ChangeCustomerPageDisallowFilter : DisallowForPunchoutFilter<ChangeCustomerPage>
    {
        public ChangeCustomerPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
