/*
 * Applies the PunchOut disallow filter to UserSetupPage, redirecting it home with DisplayLink
 * false while a PunchOut session exists.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class UserSetupPageDisallowFilter : DisallowForPunchOutFilter<UserSetupPage>
    {
        public UserSetupPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
