/*
 * Closes the generic disallow-for-punch-out filter over BudgetPage and hands both injected
 * services unchanged to the base constructor, with no added logic.
 */
using Jalnotec.Budget.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class BudgetPageDisallowFilter : DisallowForPunchOutFilter<BudgetPage>
    {
        public BudgetPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline)
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
