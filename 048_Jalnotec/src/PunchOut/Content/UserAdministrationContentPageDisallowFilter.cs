/*
 * Applies the PunchOut disallow filter to UserAdministrationContentPage, so any PunchOut session
 * redirects it home and sets DisplayLink false.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class UserAdministrationContentPageDisallowFilter : DisallowForPunchOutFilter<UserAdministrationContentPage>
    {
        public UserAdministrationContentPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
