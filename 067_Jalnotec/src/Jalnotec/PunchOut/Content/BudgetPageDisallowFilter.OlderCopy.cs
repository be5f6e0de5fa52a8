/*
 * Blocks the budget page during punch-out through the shared filter, hiding its link and
 * redirecting home; the constructor adds nothing of its own.
 */
using Jalnotec.Budget.Content;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    public class BudgetPageDisallowFilter : DisallowForPunchoutFilter<BudgetPage>
    {
        public BudgetPageDisallowFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
                     : base(actionResultFactory, currentPunchOutSessionProvider)
        {
        }
    }
}
