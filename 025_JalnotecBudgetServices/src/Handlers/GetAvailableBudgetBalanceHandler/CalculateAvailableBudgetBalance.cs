using System;
using System.Linq;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Pipelines;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Handlers.GetAvailableBudgetBalanceHandler
{
    [DependencyName("CalculateAvailableBudgetBalance")]
    public sealed class CalculateAvailableBudgetBalance : HandlerBase<GetAvailableBudgetBalanceParameter, GetAvailableBudgetBalanceResult>
    {
        private readonly IBudgetPipeline budgetPipeline;

        public CalculateAvailableBudgetBalance(IBudgetPipeline budgetPipeline)
        {
            this.budgetPipeline = budgetPipeline;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetAvailableBudgetBalanceResult Execute(
            IUnitOfWork unitOfWork,
            GetAvailableBudgetBalanceParameter parameter,
            GetAvailableBudgetBalanceResult result)
        {
            // Review is for the current calendar year; actual amounts are not requested here
            // because spending is fetched separately below for a date range.
            GetCustomerBudgetReviewResult getCustomerBudgetReviewResult = this.budgetPipeline.GetCustomerBudgetReview(
                new GetCustomerBudgetReviewParameter(result.BillTo, DateTimeProvider.Current.Now.Year) { ShipTo = result.ShipTo, UserProfile = result.UserProfile, GetBudgetActualAmounts = false });

            if (getCustomerBudgetReviewResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCustomerBudgetReviewResult.SubCode, getCustomerBudgetReviewResult.Message);
            }

            // Rows with no start date are dropped; the first remaining row's start date is used as
            // the beginning of the actual-spending range.
            var currentFiscalYearBudgetDtosByStartDate = getCustomerBudgetReviewResult.CustomerBudgetReviewDtos.Where(o => o.StartDate != DateTime.MinValue).ToList();
            // Only budget periods already started count, e.g. periods starting before today worth
            // 1000 and 500 plus a future one worth 700 give 1500.
            result.FiscalYearBudget = currentFiscalYearBudgetDtosByStartDate.Where(o => o.StartDate <= DateTimeProvider.Current.Now).Sum(o => o.CurrentFiscalYearBudget);

            // With no dated periods the actual stays zero and the balance equals the summed
            // budget, which is zero.
            if (currentFiscalYearBudgetDtosByStartDate.Any())
            {
                // Spending is measured in the bill-to's currency, or in the website default when
                // the customer has none.
                result.Currency = result.BillTo.Currency ?? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);

                GetBudgetActualAmountResult getBudgetActualAmountResult = this.budgetPipeline.GetBudgetActualAmount(
                    new GetBudgetActualAmountParameter(result.BillTo, currentFiscalYearBudgetDtosByStartDate[0].StartDate, DateTimeProvider.Current.Now.UtcDateTime)
                    {
                        ShipTo = result.ShipTo, UserProfile = result.UserProfile, Currency = result.Currency
                    });

                if (getBudgetActualAmountResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getBudgetActualAmountResult.SubCode, getBudgetActualAmountResult.Message);
                }

                result.FiscalYearActual = getBudgetActualAmountResult.BudgetActualAmount;
            }

            // Can go negative when spending to date exceeds the started budget, e.g. 1500 budget
            // minus 1800 actual gives -300.
            result.AvailableBudgetBalance = result.FiscalYearBudget - result.FiscalYearActual;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
