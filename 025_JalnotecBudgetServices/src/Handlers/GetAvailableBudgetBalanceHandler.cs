/*
 * Computes how much budget the bill-to customer has left for the current year, stores it on the
 * result and hands the result to the next handler. It loads the bill-to, ship-to and user profile
 * by id and fails with NotFound if any of them is missing. The bill-to's enforcement level then
 * decides which target the helper returns budget reviews for. The budget of periods that have
 * already started is summed, and the helper's actual spend since the first dated period is
 * subtracted from it. When enforcement ends up as None, the balance is left unset.
 */
using System;
using System.Linq;
using Jalnotec.Budget.Services.Handlers.Helpers;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Budget.Services.Handlers
{
    [DependencyName("GetAvailableBudgetBalanceHandler")]
    public class GetAvailableBudgetBalanceHandler : HandlerBase<GetAvailableBudgetBalanceParameter, GetAvailableBudgetBalanceResult>
    {
        protected readonly IBudgetHelper BudgetHelper;
        /// <summary>
        /// Read only for BudgetsFromOnlineOnly, which decides whether user-profile enforcement
        /// stays in force.
        /// </summary>
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;

        public GetAvailableBudgetBalanceHandler(IBudgetHelper budgetHelper, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            BudgetHelper = budgetHelper;
            BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
        }

        public override int Order => 500;

        public override GetAvailableBudgetBalanceResult Execute(IUnitOfWork unitOfWork, GetAvailableBudgetBalanceParameter parameter, GetAvailableBudgetBalanceResult result)
        {
            var billTo = unitOfWork.GetRepository<Customer>().Get(parameter.BillToId);

            if (billTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Bill To"));
            }

            // Currency passed to the actual-spend calculation; a bill-to with no currency of its
            // own falls back to the current website's default.
            Currency currencyCode = billTo.Currency ?? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);

            var shipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);

            if (shipTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Ship To"));
            }

            var userProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId);

            if (userProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "User"));
            }

            // When budgets are not limited to online orders, UserProfile enforcement is turned
            // into None on the loaded bill-to. The check below then skips the calculation, and no
            // balance is set.
            if(!BudgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly)
            {
                if (billTo.BudgetEnforcementLevel == Core.Interfaces.EnumTypes.BudgetEnforcementLevel.UserProfile.ToString())
                {
                    billTo.BudgetEnforcementLevel = Core.Interfaces.EnumTypes.BudgetEnforcementLevel.None.ToString();
                }
            }

            

            if (billTo.BudgetEnforcementLevel != Core.Interfaces.EnumTypes.BudgetEnforcementLevel.None.ToString())
            {
                // Only the target that matches the level is passed: the ship-to for ShipTo
                // enforcement, the user profile for UserProfile enforcement, and otherwise null
                // for both. The year is the current year from DateTimeProvider.
                var customerBudgetReviewDtos = BudgetHelper.GetCustomerBudgetReviewDtos(
                    billTo,
                    billTo.BudgetEnforcementLevel == Core.Interfaces.EnumTypes.BudgetEnforcementLevel.ShipTo.ToString()
                        ? shipTo
                        : null,
                    billTo.BudgetEnforcementLevel == Core.Interfaces.EnumTypes.BudgetEnforcementLevel.UserProfile.ToString()
                        ? userProfile
                        : null,
                    DateTimeProvider.Current.Now.Year,
                    false,
                    unitOfWork);

                // Reviews without a start date are ignored, and only periods that have already
                // started count. Example: three periods of 1000 starting in January, April and
                // July, with now in May, give 2000.
                var budgetBalance = customerBudgetReviewDtos.Where(x=>x.StartDate != default(DateTime) && x.StartDate <= DateTimeProvider.Current.Now).Sum(customerBudgetReview => customerBudgetReview.CurrentFiscalYearBudget);
                var actualAmount = 0m;
                // With no dated review there is no start point to measure spend from, so the
                // actual amount stays 0 and the balance equals the summed budget.
                if (customerBudgetReviewDtos.Any(x => x.StartDate != default(DateTime)))
                {
                    // Spend is measured from the start date of the first dated review, in the
                    // order the helper returns them, up to the current UTC time, with currencyCode
                    // passed along.
                    actualAmount = BudgetHelper.GetBudgetActualAmount(billTo, shipTo, userProfile, customerBudgetReviewDtos.First(x => x.StartDate != default(DateTime)).StartDate, DateTime.UtcNow, currencyCode, unitOfWork);
                }

                // Example: a budget of 2000 and actual spend of 1500 give 500. Spending past the
                // budget gives a negative balance.
                result.AvailableBudgetBalance = budgetBalance - actualAmount;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
