/*
 * Denies the user list page during punch-out; the inherited Execute hides its link and replaces
 * the action with a home-page redirect.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class UserListPageDisallowFilter : DisallowForPunchoutFilter<UserListPage>
    {
        public UserListPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
