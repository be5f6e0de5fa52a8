/*
 * Bars the user setup page while a punch-out session exists, relying wholly on the base filter to
 * hide the link and redirect home.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class UserSetupPageDisallowFilter : DisallowForPunchoutFilter<UserSetupPage>
    {
        public UserSetupPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
