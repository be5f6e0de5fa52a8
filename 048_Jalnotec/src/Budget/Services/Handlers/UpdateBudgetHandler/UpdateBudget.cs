/*
 * Creates or updates the budget amounts for one fiscal year of the current bill-to, optionally
 * scoped to a ship-to or user profile. It first loads the matching budget through the budget
 * service, which also validates the context. It then finds the CustomerBudget row keyed by year,
 * bill-to, ship-to and user profile, and inserts one when it is missing. Period amounts are
 * written only when supplied. The result carries the budget lines and year data from the loaded
 * budget.
 */
using System;
using System.Linq;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;

namespace Jalnotec.Budget.Services.Handlers.UpdateBudgetHandler
{
	[DependencyName(nameof(UpdateBudget))]
	public sealed class UpdateBudget : HandlerBase<UpdateBudgetParameter, UpdateBudgetResult>
	{
		#region Constructors

		public UpdateBudget(IBudgetService budgetService)
		{
			this.budgetService = budgetService;
		}

		#endregion

		#region Properties

		public override int Order => 500;

		#endregion

		#region Public Methods

		public override UpdateBudgetResult Execute(IUnitOfWork unitOfWork, UpdateBudgetParameter parameter, UpdateBudgetResult result)
		{
			var getBudgetResult = budgetService.GetBudget(
				new GetBudgetParameter(parameter.FiscalYear)
				{
					ShipToId = parameter.ShipToId,
					UserProfileId = parameter.UserProfileId,
					GetBudgetActualAmounts = false,
				});
			if (getBudgetResult.ResultCode != Core.Services.ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, getBudgetResult.SubCode, getBudgetResult.Message);
			}

			// A non-empty id that resolved to no entity is a NotFound error. Without this check,
			// the lookup below would see a null ship-to or user profile id and would read or
			// create the bill-to-level row instead.
			if ((parameter.UserProfileId != Guid.Empty && getBudgetResult.UserProfile == null) || (parameter.ShipToId != Guid.Empty && getBudgetResult.ShipTo == null))
			{
				return this.CreateErrorServiceResult(result, Core.Services.SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile or ShipTo"));
			}

			var billTo = SiteContext.Current.BillTo;
			// Null ids select rows without that scope. For example, with only a user profile
			// given, ShipToCustomerId must be null for a row to match.
			var userProfileId = getBudgetResult.UserProfile?.Id;
			var shipToId = getBudgetResult.ShipTo?.Id;
			var repository = unitOfWork.GetRepository<CustomerBudget>();
			var customerBudget = repository.GetTable().FirstOrDefault(o => o.FiscalYear == parameter.FiscalYear && o.CustomerId == billTo.Id && o.ShipToCustomerId == shipToId && o.UserProfileId == userProfileId);
			if (customerBudget == null)
			{
				customerBudget = repository.Create();
				customerBudget.FiscalYear = parameter.FiscalYear;
				customerBudget.CustomerId = billTo.Id;
				customerBudget.ShipToCustomerId = shipToId;
				customerBudget.UserProfileId = userProfileId;
				repository.Insert(customerBudget);
			}

			// A null Budgets array leaves the stored period amounts unchanged, so the call then
			// only ensures the row exists.
			if (parameter.Budgets != null)
			{
				customerBudget.SetPeriodBudgets(parameter.Budgets.ToList());
			}

			result.CustomerBudget = customerBudget;
			result.BudgetLineCollectionDto = getBudgetResult.BudgetLineCollectionDto;
			result.FiscalYear = getBudgetResult.FiscalYear;
			result.FiscalYearEndDate = getBudgetResult.FiscalYearEndDate;
			result.ShipToId = getBudgetResult.ShipToId;
			result.UserProfileId = getBudgetResult.UserProfileId;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}

		#endregion

		#region Fields

		private readonly IBudgetService budgetService;

		#endregion
	}
}
