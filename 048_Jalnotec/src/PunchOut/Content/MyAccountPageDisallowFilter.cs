/*
 * Applies the PunchOut disallow filter to MyAccountPage, redirecting it home and setting
 * DisplayLink false inside a PunchOut session.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class MyAccountPageDisallowFilter : DisallowForPunchOutFilter<MyAccountPage>
    {
        public MyAccountPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
