/*
 * Keeps the account settings page out of punch-out sessions: the inherited check hides its link
 * and redirects home, and the constructor only passes both services up.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class AccountSettingsDisallowFilter : DisallowForPunchoutFilter<AccountSettingsPage>
    {
        public AccountSettingsDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                                : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
