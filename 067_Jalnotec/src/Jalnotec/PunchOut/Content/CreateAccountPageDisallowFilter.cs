/*
 * Prevents account creation during punch-out; the base class does the session check, link hiding
 * and home redirect, and this type only names the page.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class CreateAccountPageDisallowFilter : DisallowForPunchoutFilter<CreateAccountPage>
    {
        public CreateAccountPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                    : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }

}
