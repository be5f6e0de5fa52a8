/*
 * Fills in actual spend for review rows whose stored actual is zero. It runs the budget pipeline's
 * GetBudgetActualAmount over each period's date range for the current year and over the same range
 * one year earlier, then recomputes every row's variance. It works on the rows that
 * CalculateVariance created. The pipeline is held as a Lazy, so it is resolved only at the first
 * lookup.
 */
using System;
using System.Linq;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetCustomerBudgetReviewPipes
{
    public sealed class GetBudgetActualAmounts : IPipe<GetCustomerBudgetReviewParameter, GetCustomerBudgetReviewResult>
    {
        private readonly Lazy<IBudgetPipeline> budgetPipeline;

        public GetBudgetActualAmounts(Lazy<IBudgetPipeline> budgetPipeline)
        {
            this.budgetPipeline = budgetPipeline;
        }

        public int Order
        {
            get
            {
                return 500;
            }
        }

        public GetCustomerBudgetReviewResult Execute(IUnitOfWork unitOfWork, GetCustomerBudgetReviewParameter parameter, GetCustomerBudgetReviewResult result)
        {
            // Callers opt in through GetBudgetActualAmounts; otherwise the rows keep the actuals
            // taken from the stored budgets.
            if (!parameter.GetBudgetActualAmounts)
            {
                return result;
            }

            // Rows whose start is DateTime.MinValue have no range and are skipped.
            foreach (var budgetCalendarReview in result.CustomerBudgetReviewDtos.Where(o => o.StartDate != DateTime.MinValue).ToList())
            {
                var startDate = budgetCalendarReview.StartDate;
                DateTime endDate;

                var nextPeriodBudgetCalendarReview = result.CustomerBudgetReviewDtos.FirstOrDefault(o => o.Period == budgetCalendarReview.Period + 1);
                if (nextPeriodBudgetCalendarReview != null
                    && nextPeriodBudgetCalendarReview.StartDate != DateTime.MinValue)
                {
                    // A period ends 1 ms before the next period starts. If period 3 starts 1 March
                    // and period 4 starts 1 April, period 3 ends 31 March 23:59:59.999, which fits
                    // the inclusive date filter.
                    endDate = nextPeriodBudgetCalendarReview.StartDate.AddMilliseconds(-1);
                }
                else if (result.BudgetCalendar.FiscalYearEndDate.HasValue)
                {
                    // When there is no next period with a start, as for period 13, the range ends
                    // at the last millisecond of the fiscal year end date. A 31 December midnight
                    // end becomes 31 December 23:59:59.999.
                    endDate = result.BudgetCalendar.FiscalYearEndDate.Value.DateTime.AddDays(1).AddMilliseconds(-1);
                }
                else
                {
                    // Without a fiscal year end date, the range runs to the end of calendar year
                    // FiscalYear.
                    endDate = new DateTime(result.BudgetCalendar.FiscalYear + 1, 1, 1).AddMilliseconds(-1);
                }

                // Only zero actuals are looked up, so a nonzero actual from a stored budget is
                // kept.
                if (budgetCalendarReview.CurrentFiscalYearActual == decimal.Zero)
                {
                    budgetCalendarReview.CurrentFiscalYearActual = this.GetBudgetActualAmount(parameter, result, startDate, endDate);
                }

                if (budgetCalendarReview.LastFiscalYearActual == decimal.Zero)
                {
                    budgetCalendarReview.LastFiscalYearActual = this.GetBudgetActualAmount(parameter, result, startDate.AddYears(-1), endDate.AddYears(-1));
                }
            }

            // Variances are recomputed for all rows because the loop above may have replaced
            // actuals.
            foreach (var customerBudgetReviewDto in result.CustomerBudgetReviewDtos)
            {
                customerBudgetReviewDto.CurrentFiscalYearVariance = customerBudgetReviewDto.CurrentFiscalYearBudget - customerBudgetReviewDto.CurrentFiscalYearActual;
                customerBudgetReviewDto.LastFiscalYearVariance = customerBudgetReviewDto.LastFiscalYearBudget - customerBudgetReviewDto.LastFiscalYearActual;
            }

            return result;
        }

        /// <summary>
        /// Runs the actual-amount pipeline for one range, using the review's bill-to, ship-to, user
        /// and currency. Any result other than Success throws an ApplicationException carrying its
        /// message, so one failed lookup ends the whole review.
        /// </summary>
        private decimal GetBudgetActualAmount(GetCustomerBudgetReviewParameter parameter, GetCustomerBudgetReviewResult result, DateTime startDate, DateTime endDate)
        {
            var budgetActualAmountResult = this.budgetPipeline.Value.GetBudgetActualAmount(
                new GetBudgetActualAmountParameter(parameter.BillTo, startDate, endDate)
                {
                    UserProfile = parameter.UserProfile,
                    ShipTo = parameter.ShipTo,
                    Currency = result.Currency,
                });

            if (budgetActualAmountResult.ResultCode != ResultCode.Success)
            {
                throw new ApplicationException(budgetActualAmountResult.Message);
            }

            return budgetActualAmountResult.BudgetActualAmount;
        }
    }
}
