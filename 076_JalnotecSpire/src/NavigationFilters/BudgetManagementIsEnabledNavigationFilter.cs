/*
 * A navigation filter that returns the base class's not-found result while BudgetManagementEnabled
 * is off in the budget settings. When the setting is on it returns null, so the filter produces no
 * result of its own.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Spire.NavigationFilters
{
	public sealed class BudgetManagementIsEnabledNavigationFilter : BaseNavigationFilter
    {
	    private readonly BudgetsAndOrderApprovalSettings budgetSettings;

		public BudgetManagementIsEnabledNavigationFilter(BudgetsAndOrderApprovalSettings budgetSettings)
		{
		    this.budgetSettings = budgetSettings;
		}

		public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
		{
			if (!budgetSettings.BudgetManagementEnabled)
			{
				return NotFoundResult();
			}

            return null;
		}
	}
}
