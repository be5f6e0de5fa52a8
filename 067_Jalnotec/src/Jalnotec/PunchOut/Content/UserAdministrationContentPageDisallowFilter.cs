/*
 * Blocks user administration content pages during an active punch-out session; all of the
 * behavior, hiding the link and redirecting home, comes from the generic base filter.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class UserAdministrationContentPageDisallowFilter : DisallowForPunchoutFilter<UserAdministrationContentPage>
    {
        public UserAdministrationContentPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
