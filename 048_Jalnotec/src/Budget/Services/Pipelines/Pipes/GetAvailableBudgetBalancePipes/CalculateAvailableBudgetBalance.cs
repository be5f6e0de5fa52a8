/*
 * Computes the available budget balance as budget minus actual amount for the bill-to, ship-to or
 * user profile already on the result. The fiscal year used is the current year from
 * DateTimeProvider. It reads the customer budget review without actual amounts. Depending on the
 * carry-over settings, it takes either the last started period's budget or the sum of all started
 * periods. It then asks the pipeline for the actual amount from the chosen start date up to now.
 */
using System.Linq;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetAvailableBudgetBalancePipes
{
	[DependencyName(nameof(CalculateAvailableBudgetBalance))]
	public sealed class CalculateAvailableBudgetBalance : IPipe<GetAvailableBudgetBalanceParameter, GetAvailableBudgetBalanceResult>
	{
		#region Constructors

		public CalculateAvailableBudgetBalance(IBudgetPipeline budgetPipeline, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
		{
			this.budgetPipeline = budgetPipeline;
			this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
		}

		#endregion

		#region Properties

		public int Order => 300;

		#endregion

		#region Public Methods

		public GetAvailableBudgetBalanceResult Execute(IUnitOfWork unitOfWork, GetAvailableBudgetBalanceParameter parameter, GetAvailableBudgetBalanceResult result)
		{
			var getCustomerBudgetReviewResult = budgetPipeline.GetCustomerBudgetReview(
				new GetCustomerBudgetReviewParameter(result.BillTo, DateTimeProvider.Current.Now.Year)
				{
					ShipTo = result.ShipTo,
					UserProfile = result.UserProfile,
					GetBudgetActualAmounts = false,
				});
			if (getCustomerBudgetReviewResult.ResultCode != Core.Services.ResultCode.Success)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, getCustomerBudgetReviewResult.SubCode, getCustomerBudgetReviewResult.Message);
			}

			var carryOverUnusedMonthlyBalances = false;
			if (budgetsAndOrderApprovalSettings.CarryOverUnusedMonthlyBalances)
			{
				// Carry-over needs the global setting and the bill-to flag. When a ship-to or user
				// profile is present, that entity's flag must also be set; a bare bill-to
				// qualifies on its own flag.
				if (result.BillTo.CarryOverUnusedMonthlyBalances && ((result.ShipTo == null && result.UserProfile == null) || result.ShipTo?.CarryOverUnusedMonthlyBalances == true || result.UserProfile?.CarryOverUnusedMonthlyBalances == true))
				{
					carryOverUnusedMonthlyBalances = true;
				}
			}

			var baseCustomerBudget = getCustomerBudgetReviewResult.CustomerBudgetReviewDtos.Where(o => o.StartDate != default).ToList();
			var applicableCustomerBudgetReview = baseCustomerBudget.Where(o => o.StartDate <= DateTimeProvider.Current.Now);
			// Without carry-over, the budget is that of the last started row in the review's
			// order; with carry-over, all started rows are summed. For example, period budgets of
			// 100, 100 and 100 with two periods started give 100 or 200. No started rows give 0.
			result.FiscalYearBudget = !carryOverUnusedMonthlyBalances ? applicableCustomerBudgetReview.LastOrDefault()?.CurrentFiscalYearBudget ?? 0m : applicableCustomerBudgetReview.Sum(o => o.CurrentFiscalYearBudget);

			// With carry-over, actual amounts are counted from the first row's start date,
			// matching the summed budget. Otherwise they are counted from the last started row.
			// When no row is picked, FiscalYearActual is not set here.
			var customerBudget = carryOverUnusedMonthlyBalances ? baseCustomerBudget.FirstOrDefault() : applicableCustomerBudgetReview.LastOrDefault();

			if (customerBudget != null)
			{

				result.Currency = result.BillTo.Currency ?? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);
				var getBudgetActualAmountResult = budgetPipeline.GetBudgetActualAmount(
					new GetBudgetActualAmountParameter(result.BillTo, customerBudget.StartDate, DateTimeProvider.Current.Now.UtcDateTime)
					{
						ShipTo = result.ShipTo,
						UserProfile = result.UserProfile,
						Currency = result.Currency,
					});
				if (getBudgetActualAmountResult.ResultCode != Core.Services.ResultCode.Success)
				{
					return PipelineHelper.CreateErrorPipelineResult(result, getBudgetActualAmountResult.SubCode, getBudgetActualAmountResult.Message);
				}

				result.FiscalYearActual = getBudgetActualAmountResult.BudgetActualAmount;
			}

			// For example, a budget of 200 with 150 actual leaves 50. Nothing stops the balance
			// from going negative.
			result.AvailableBudgetBalance = result.FiscalYearBudget - result.FiscalYearActual;

			return result;
		}

		#endregion

		#region Fields

		private readonly IBudgetPipeline budgetPipeline;

		private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;

		#endregion
	}
}
