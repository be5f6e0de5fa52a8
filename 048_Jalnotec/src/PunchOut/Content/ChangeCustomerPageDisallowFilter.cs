/*
 * Binds the shared PunchOut disallow filter to ChangeCustomerPage, so a PunchOut session redirects
 * that page home with DisplayLink false.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class ChangeCustomerPageDisallowFilter : DisallowForPunchOutFilter<ChangeCustomerPage>
    {
        public ChangeCustomerPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
