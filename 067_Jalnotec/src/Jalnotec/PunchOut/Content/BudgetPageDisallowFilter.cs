/*
 * Specializes the generic punch-out disallow filter base for BudgetPage; the constructor only
 * forwards its two dependencies to that base.
 */
using Jalnotec.Budget.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class BudgetPageDisallowFilter : DisallowForPunchOutFilter<BudgetPage>
    {
        public BudgetPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
