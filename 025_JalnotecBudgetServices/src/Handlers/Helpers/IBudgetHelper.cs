/*
 * Declares the budget operations that handlers depend on: period spending totals, review rows for
 * a fiscal year, and moving calendar start dates and period budgets between numbered properties
 * and lists. It extends IDependency.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Budget.Services.Dtos;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Handlers.Helpers
{
	using Jalnotec.Core.Interfaces.Dependency;

	public interface IBudgetHelper : IDependency
	{
		/// <summary>
		/// Get total amount spent for date range
		/// </summary>
		decimal GetBudgetActualAmount(Customer customer, Customer shipTo, UserProfile userProfile, DateTime periodStartDate, DateTime periodEndDate, Currency currency, IUnitOfWork unitOfWork);

		void PopulateCustomerBudgetReviewAmountSpentAndVariance(List<CustomerBudgetReviewDto> customerBudgetReviews, Customer customer, Customer shipTo, UserProfile userProfile, Currency currency, IUnitOfWork unitOfWork);

		IList<CustomerBudgetReviewDto> GetCustomerBudgetReviewDtos(Customer customer, Customer shipToCustomer, UserProfile userProfile, int fiscalYear, bool includeCustomerBudgetReviewAmountSpentAndVariance, IUnitOfWork unitOfWork);

		/// <summary>
		/// The list holds 13 entries, with dated periods first in ascending order and nulls after
		/// them.
		/// </summary>
		IList<DateTimeOffset?> NormalizeStartDatePeriods(BudgetCalendar budgetCalendar);

		void DenormalizeStartDatePeriods(BudgetCalendar budgetCalendar, List<DateTimeOffset?> startDatePeriods);

		/// <summary>
		/// Missing positions become zero budgets.
		/// </summary>
		void DenormalizePeriodBudgets(CustomerBudget customerBudget, List<decimal> periodBudgets);
	}
}
