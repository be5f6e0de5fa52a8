/*
 * Applies the PunchOut disallow filter to CreateAccountPage, redirecting it home with DisplayLink
 * false while a PunchOut session exists.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class CreateAccountPageDisallowFilter : DisallowForPunchOutFilter<CreateAccountPage>
    {
        public CreateAccountPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
