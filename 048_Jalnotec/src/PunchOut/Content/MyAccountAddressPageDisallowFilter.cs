/*
 * Applies the PunchOut disallow filter to MyAccountAddressPage, redirecting home with DisplayLink
 * false during a PunchOut session.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class MyAccountAddressPageDisallowFilter : DisallowForPunchOutFilter<MyAccountAddressPage>
    {
        public MyAccountAddressPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline)
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
