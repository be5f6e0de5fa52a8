using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;

namespace Jalnotec.Budget.Services.Handlers.GetAvailableBudgetBalanceHandler
{
    using Jalnotec.Core.Interfaces.EnumTypes;

    /// <summary>
    /// Runs first in this chain; loads the bill-to that every later handler dereferences without a
    /// null check.
    /// </summary>
    [DependencyName("ValidateBudgetEnforcementLevel")]
    public sealed class ValidateBudgetEnforcementLevel : HandlerBase<GetAvailableBudgetBalanceParameter, GetAvailableBudgetBalanceResult>
    {
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;

        public ValidateBudgetEnforcementLevel(BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetAvailableBudgetBalanceResult Execute(
            IUnitOfWork unitOfWork,
            GetAvailableBudgetBalanceParameter parameter,
            GetAvailableBudgetBalanceResult result)
        {
            result.BillTo = unitOfWork.GetRepository<Customer>().Get(parameter.BillToId);

            if (result.BillTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "BillTo"));
            }

            // When budgets are not restricted to online only, User-level enforcement falls back to
            // None, so no user budget is applied.
            if (!this.budgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly)
            {
                if (result.BillTo.BudgetEnforcementLevel == BudgetEnforcementLevel.User.ToString())
                {
                    // This changes the loaded entity in memory, so later handlers see None rather
                    // than User.
                    result.BillTo.BudgetEnforcementLevel = BudgetEnforcementLevel.None.ToString();
                }
            }

            if (result.BillTo.BudgetEnforcementLevel == BudgetEnforcementLevel.None.ToString())
            {
                // Returning without calling the next handler leaves the budget, actual and balance
                // all at zero.
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
