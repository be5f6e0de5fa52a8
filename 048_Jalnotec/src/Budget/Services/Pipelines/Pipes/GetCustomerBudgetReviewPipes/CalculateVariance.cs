/*
 * Builds one review row for each budget period, 1 through 13, from result.BudgetCalendar and the
 * current and previous customer budgets, and computes each row's variance. Rows are appended to
 * result.CustomerBudgetReviewDtos. GetBudgetActualAmounts later fills in zero actuals on these
 * same rows and recomputes their variances.
 */
using Jalnotec.Budget.Services.Dtos;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Extensions;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetCustomerBudgetReviewPipes
{
    public sealed class CalculateVariance : IPipe<GetCustomerBudgetReviewParameter, GetCustomerBudgetReviewResult>
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public GetCustomerBudgetReviewResult Execute(IUnitOfWork unitOfWork, GetCustomerBudgetReviewParameter parameter, GetCustomerBudgetReviewResult result)
        {
            // Without a calendar, no rows are added and the result passes through unchanged.
            if (result.BudgetCalendar == null)
            {
                return result;
            }

            for (var period = 1; period <= 13; period++)
            {
                // A missing current or previous budget contributes zero for both budget and
                // actual, so a customer with no prior-year budget still gets all 13 rows.
                var customerBudgetReviewDto = new CustomerBudgetReviewDto
                {
                    Period = period,
                    StartDate = result.BudgetCalendar.GetPeriodStartDate(period),
                    CurrentFiscalYearBudget = result.CurrentCustomerBudget?.GetPeriodBudget(period) ?? decimal.Zero,
                    CurrentFiscalYearActual = result.CurrentCustomerBudget?.GetPeriodActual(period) ?? decimal.Zero,
                    LastFiscalYearBudget = result.PreviousCustomerBudget?.GetPeriodBudget(period) ?? decimal.Zero,
                    LastFiscalYearActual = result.PreviousCustomerBudget?.GetPeriodActual(period) ?? decimal.Zero,
                };

                // Variance is budget minus actual. A budget of 1000 with an actual of 750 gives
                // 250, and overspending to 1200 gives -200.
                customerBudgetReviewDto.CurrentFiscalYearVariance = customerBudgetReviewDto.CurrentFiscalYearBudget - customerBudgetReviewDto.CurrentFiscalYearActual;
                customerBudgetReviewDto.LastFiscalYearVariance = customerBudgetReviewDto.LastFiscalYearBudget - customerBudgetReviewDto.LastFiscalYearActual;

                result.CustomerBudgetReviewDtos.Add(customerBudgetReviewDto);
            }

            return result;
        }
    }
}
