/*
 * Works out budget figures for a customer by fiscal period: it sums order history spending over
 * date ranges and builds per-period review rows that compare budgeted with actual amounts for the
 * current and prior fiscal year. Calendars and budgets store their thirteen periods as numbered
 * properties, read and written by building property names and using reflection.
 * GetCustomerBudgetReviewDtos builds the rows from stored values and, when asked, hands them to
 * PopulateCustomerBudgetReviewAmountSpentAndVariance. That method fills zero actuals by calling
 * GetBudgetActualAmount once per period and year. The Normalize and Denormalize methods turn the
 * numbered properties into ordered lists and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Budget.Services.Dtos;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Handlers.Helpers
{
	using Jalnotec.Core.Interfaces.Dependency;

	/// <summary>
	/// Takes the order-total utility and the budget settings through its constructor and keeps no
	/// other state, so one instance can serve many calls.
	/// </summary>
	public class BudgetHelper : IBudgetHelper
	{
		public BudgetHelper(ICustomerOrderUtilities customerOrderUtilities, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
		{
			this.CustomerOrderUtilities = customerOrderUtilities;
			this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
		}

		/// <summary>
		/// Used only when budgets count online orders, to recompute each order's total from the
		/// CustomerOrder.
		/// </summary>
		protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
		/// <summary>
		/// Its BudgetsFromOnlineOnly flag chooses which of the two summing paths
		/// GetBudgetActualAmount takes.
		/// </summary>
		protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;

		/// <summary>
		/// Get total amount spent for date range
		/// </summary>
		public virtual decimal GetBudgetActualAmount(Customer customer, Customer shipTo, UserProfile userProfile, DateTime periodStartDate, DateTime periodEndDate, Currency currency, IUnitOfWork unitOfWork)
		{
			// Replaces a stored conversion rate of zero, so the division below never divides by
			// zero.
			const decimal defaultDecimal = 1;

			var budgetActualAmount = default(decimal);

			// Makes the range inclusive of the whole end day: an end date of Jan 31 keeps orders
			// dated any time before Feb 1.
			var periodEndExclusive = periodEndDate.AddDays(1);
			var orderList = unitOfWork.GetRepository<OrderHistory>().GetTable()
				.Where(o => o.CustomerNumber.Equals(customer.CustomerNumber))
				.Where(o => o.OrderDate >= periodStartDate && o.OrderDate < periodEndExclusive)
				.ToList();

			var currencyRate = unitOfWork.GetTypedRepository<ICurrencyRateRepository>().GetCurrentCurrencyRate(currency.Id);
			// A missing or zero current rate becomes 1, so amounts stay in the order's base value
			// instead of collapsing to zero.
			var conversionRate = currencyRate == null || currencyRate.ConversionRate == decimal.Zero ? decimal.One : currencyRate.ConversionRate;
			// Scope precedence is user profile, then ship-to, then every matching order for the
			// customer. Each total is divided by the rate stored on its history row and multiplied
			// by the current rate: 200 at a stored rate of 2 with a current rate of 1.5 gives 150.
			if (BudgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly)
			{
				var webOrderNumbers = orderList.Select(o => o.WebOrderNumber).ToList();
				var customerOrders = unitOfWork.GetRepository<CustomerOrder>().GetTable()
					.Where(c => webOrderNumbers.Contains(c.OrderNumber));
				List<CustomerOrder> customerOrderList;
				if (userProfile != null)
				{
					customerOrderList = customerOrders.Where(c => c.InitiatedByUserProfile.UserName.Equals(userProfile.UserName)).ToList();
				}
				else if (shipTo != null)
				{
					customerOrderList = customerOrders.Where(c => c.ShipTo.CustomerNumber == shipTo.CustomerNumber && c.ShipTo.CustomerSequence.Equals(shipTo.CustomerSequence)).ToList();
				}
				else
				{
					customerOrderList = customerOrders.ToList();
				}

				customerOrderList.ForEach(co =>
				{
					// A match always exists, because the candidate orders were chosen by the web
					// order numbers of these history rows.
					var orderHistory = orderList.First(ol => ol.WebOrderNumber == co.OrderNumber);
					var value = CustomerOrderUtilities.GetOrderTotal(co) / (orderHistory.ConversionRate == decimal.Zero ? defaultDecimal : orderHistory.ConversionRate) ?? decimal.One;
					var amount = value * conversionRate;
					budgetActualAmount += amount;
				});
			}
			else
			{
				// Without the online-only setting, every history row in the range counts, using
				// its stored OrderTotal.
				foreach (var orderHistory in orderList)
				{
					var value = orderHistory.OrderTotal / (orderHistory.ConversionRate == decimal.Zero ? defaultDecimal : orderHistory.ConversionRate) ?? decimal.One;
					var amount = value * conversionRate;
					budgetActualAmount += amount;
				}
			}

			return budgetActualAmount;
		}

		/// <summary>
		/// Fills actual spending only for periods whose actual is still zero, so stored actuals are
		/// kept. Variance is then recomputed for every row.
		/// </summary>
		public virtual void PopulateCustomerBudgetReviewAmountSpentAndVariance(List<CustomerBudgetReviewDto> customerBudgetReviews, Customer customer, Customer shipTo, UserProfile userProfile, Currency currency, IUnitOfWork unitOfWork)
		{
			// Handles at most 13 periods and stops once the list runs out.
			for (var i = 0; i < 13; i++)
			{
				//Exit loop if budgetCalendar end date is passed, no need to loop through 13 times if the budget calendar data is less than 13 periods long.
				if (i + 1 > customerBudgetReviews.Count)
				{
					return;
				}

				var startDate = customerBudgetReviews[i].StartDate;
				// Periods without a start date are skipped and keep their actuals.
				if (startDate == DateTime.MinValue) continue;

				DateTime endDate;
				// A period ends the day before the next period starts: a start of Jan 1 and a next
				// start of Feb 1 give Jan 31. For period 13, or when the next start is missing, it
				// ends one month after its start, less a day.
				if (i < 12 && i + 1 < customerBudgetReviews.Count)
				{
					endDate = customerBudgetReviews[i + 1].StartDate.Equals(DateTime.MinValue) ? startDate.AddMonths(1).AddDays(-1) : customerBudgetReviews[i + 1].StartDate.AddDays(-1);
				}
				else
				{
					endDate = startDate.AddMonths(1).AddDays(-1);
				}

				if (endDate == DateTime.MinValue) continue;
				if (customerBudgetReviews[i].CurrentFiscalYearActual.Equals(decimal.Zero))
				{
					customerBudgetReviews[i].CurrentFiscalYearActual = GetBudgetActualAmount(customer, shipTo, userProfile, startDate, endDate, currency, unitOfWork);
				}

				if (customerBudgetReviews[i].LastFiscalYearActual.Equals(decimal.Zero))
				{
					// The prior year uses the same period dates moved back one year.
					customerBudgetReviews[i].LastFiscalYearActual = GetBudgetActualAmount(customer, shipTo, userProfile, startDate.AddYears(-1), endDate.AddYears(-1), currency, unitOfWork);
				}
			}

			foreach (var customerBudgetReview in customerBudgetReviews)
			{
				customerBudgetReview.CurrentFiscalYearVariance = customerBudgetReview.CurrentFiscalYearBudget - customerBudgetReview.CurrentFiscalYearActual;
				customerBudgetReview.LastFiscalYearVariance = customerBudgetReview.LastFiscalYearBudget - customerBudgetReview.LastFiscalYearActual;
			}
		}

		/// <summary>
		/// Returns exactly 13 entries: known start dates in ascending order, then nulls for missing
		/// or MinValue dates. A null calendar gives 13 nulls.
		/// </summary>
		public virtual IList<DateTimeOffset?> NormalizeStartDatePeriods(BudgetCalendar budgetCalendar)
		{
			var startDatePeriods = new List<DateTimeOffset?>();

			for (var i = 1; i <= 13; i++) //13 Periods
			{
				if (budgetCalendar == null)
				{
					startDatePeriods.Add(null);
					continue;
				}

				//Add period start date
				var periodStartDate = typeof(BudgetCalendar).GetProperty("Period" + i + "StartDate")
					.GetValue(budgetCalendar, null);
				var startDate = DateTime.MinValue;
				if (periodStartDate != null)
				{
					// If the value fails to parse, startDate stays at MinValue and the entry
					// becomes null.
					DateTime.TryParse(periodStartDate.ToString(), out startDate);
				}

				startDatePeriods.Add(startDate == DateTime.MinValue ? (DateTimeOffset?)null : startDate);
			}

			var orderedList = startDatePeriods.Where(x => x.HasValue).OrderBy(x => x).ToList();
			orderedList.AddRange(startDatePeriods.Where(x => !x.HasValue).ToList());

			return orderedList;
		}

		/// <summary>
		/// Writes list entries back to Period1StartDate through Period13StartDate in order.
		/// Positions past the end of the list are set to null, and entries past 13 are ignored.
		/// </summary>
		public virtual void DenormalizeStartDatePeriods(BudgetCalendar budgetCalendar, List<DateTimeOffset?> startDatePeriods)
		{
			for (var i = 1; i <= 13; i++) //13 Periods
			{
				var n = typeof(BudgetCalendar).GetProperty($"Period{i}StartDate");
				n.SetValue(budgetCalendar, i > startDatePeriods.Count ? (DateTimeOffset?)null : startDatePeriods[i - 1], null);
			}
		}

		/// <summary>
		/// Missing positions get zero, so a short list clears the later periods' budgets.
		/// </summary>
		public virtual void DenormalizePeriodBudgets(CustomerBudget customerBudget, List<decimal> periodBudgets)
		{
			for (var i = 1; i <= 13; i++) //13 Periods
			{
				typeof(CustomerBudget).GetProperty($"Period{i}Budget").SetValue(customerBudget, i <= periodBudgets.Count ? periodBudgets[i - 1] : decimal.Zero, null);
			}
		}

		/// <summary>
		/// Returns no rows when the customer has no calendar for the requested year. Otherwise it
		/// returns 13 rows that pair this year's and last year's budgets and actuals, each
		/// defaulting to zero when that year has no budget.
		/// </summary>
		public virtual IList<CustomerBudgetReviewDto> GetCustomerBudgetReviewDtos(Customer customer, Customer shipToCustomer, UserProfile userProfile, int fiscalYear, bool includeCustomerBudgetReviewAmountSpentAndVariance, IUnitOfWork unitOfWork)
		{
			// Prefers the bill-to customer's currency and falls back to the website's default
			// currency.
			var currency = SiteContext.Current.BillTo.Currency ?? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);

			var dtos = new List<CustomerBudgetReviewDto>();

			//Get Budget Calender
			var allBudgetCalendars = unitOfWork.GetRepository<BudgetCalendar>().GetTable().Where(b => b.FiscalYear.Equals(fiscalYear) || b.FiscalYear.Equals(fiscalYear - 1)).Where(b => b.Customer.Id.Equals(customer.Id)).ToList();

			//Get Customer Budget
			var allCustomerBudgets = unitOfWork.GetRepository<CustomerBudget>().GetTable().Where(c => c.FiscalYear.Equals(fiscalYear) || c.FiscalYear.Equals(fiscalYear - 1));
			List<CustomerBudget> budgets;
			// A user profile budget is matched on user alone. A ship-to budget needs both customer
			// and ship-to. Otherwise only customer-level budgets with no ship-to or user qualify.
			if (userProfile != null)
				budgets = allCustomerBudgets.Where(c => c.UserProfile.Id.Equals(userProfile.Id)).ToList();
			else if (shipToCustomer != null)
				budgets = allCustomerBudgets.Where(c => c.Customer.Id.Equals(customer.Id) && c.ShipToCustomer.Id.Equals(shipToCustomer.Id)).ToList();
			else
				budgets = allCustomerBudgets.Where(c => c.Customer.Id.Equals(customer.Id) && c.ShipToCustomer == null && c.UserProfile == null).ToList();

			var currentYearBudgetCalendar = allBudgetCalendars.FirstOrDefault(b => b.FiscalYear.Equals(fiscalYear));
			var currentCustomerBudget = budgets.FirstOrDefault(c => c.FiscalYear.Equals(fiscalYear));
			var lastYearCustomerBudget = budgets.FirstOrDefault(c => c.FiscalYear.Equals(fiscalYear - 1));

			for (var i = 1; i <= 13; i++) //13 Periods
			{
				if (currentYearBudgetCalendar == null)
					continue;

				var dto = new CustomerBudgetReviewDto
				{
					Period = i,
					StartDate = GetDateTime(currentYearBudgetCalendar, "Period" + i + "StartDate")
				};
				dto.CurrentFiscalYearBudget = currentCustomerBudget == null ? decimal.Zero : GetDecimal(currentCustomerBudget, "Period" + i + "Budget");
				dto.CurrentFiscalYearActual = currentCustomerBudget == null ? decimal.Zero : GetDecimal(currentCustomerBudget, "Period" + i + "Actual");
				// Variance is budget minus actual, so overspending gives a negative value.
				dto.CurrentFiscalYearVariance = dto.CurrentFiscalYearBudget - dto.CurrentFiscalYearActual;

				dto.LastFiscalYearBudget = lastYearCustomerBudget == null ? decimal.Zero : GetDecimal(lastYearCustomerBudget, "Period" + i + "Budget");
				dto.LastFiscalYearActual = lastYearCustomerBudget == null ? decimal.Zero : GetDecimal(lastYearCustomerBudget, "Period" + i + "Actual");
				dto.LastFiscalYearVariance = dto.LastFiscalYearBudget - dto.LastFiscalYearActual;

				dtos.Add(dto);
			}

			if (includeCustomerBudgetReviewAmountSpentAndVariance)
			{
				PopulateCustomerBudgetReviewAmountSpentAndVariance(dtos, customer, shipToCustomer, userProfile, currency, unitOfWork);
			}

			return dtos;
		}
		/// <summary>
		/// Reads a numbered decimal property and returns zero when the budget is null, the value is
		/// null or it doesn't parse.
		/// </summary>
		protected virtual decimal GetDecimal(CustomerBudget currentCustomerBudget, string propertyName)
		{
			if (currentCustomerBudget == null)
				return decimal.Zero;

			var temp = typeof(CustomerBudget).GetProperty(propertyName).GetValue(currentCustomerBudget, null);
			var budget = default(decimal);
			if (temp != null)
				decimal.TryParse(temp.ToString(), out budget);
			return budget;
		}

		/// <summary>
		/// Parses the value as a DateTimeOffset and keeps its clock time without the offset. A null
		/// or unparseable value gives MinValue, which callers treat as no start date.
		/// </summary>
		protected virtual DateTime GetDateTime(BudgetCalendar currentBudgetCalendar, string propertyName)
		{
			var temp = typeof(BudgetCalendar).GetProperty(propertyName).GetValue(currentBudgetCalendar, null);
			var dateTime = DateTime.MinValue;
			if (temp != null && DateTimeOffset.TryParse(temp.ToString(), out var parsedOffset))
				dateTime = parsedOffset.DateTime;
			return dateTime;
		}
	}
}
