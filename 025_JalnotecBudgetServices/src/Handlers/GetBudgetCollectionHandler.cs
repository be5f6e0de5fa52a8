/*
 * Builds the budget grid for every fiscal year that has a calendar for the bill-to customer in the
 * site context. The target is the bill-to itself, or else the ship-to or user profile given by id;
 * finding both is rejected. For each calendar the helper supplies that year's review lines, only
 * dated lines are kept, and the requested ids are echoed back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Budget.Services.Handlers.Helpers;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Handlers
{
    [DependencyName("GetBudgetCollectionHandler")]
    public class GetBudgetCollectionHandler : HandlerBase<GetBudgetCollectionParameter, GetBudgetCollectionResult>
    {
        protected readonly IBudgetHelper BudgetHelper;

        public GetBudgetCollectionHandler(IBudgetHelper budgetHelper)
        {
            BudgetHelper = budgetHelper;
        }

        public override int Order => 500;

        public override GetBudgetCollectionResult Execute(IUnitOfWork unitOfWork, GetBudgetCollectionParameter parameter, GetBudgetCollectionResult result)
        {
            var customer = SiteContext.Current.BillTo;

            if (customer == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Customer"));
            }

            var billTo = customer;

             var shipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);

            // An id that matches nothing gives null, so an unknown id is treated as if it had not
            // been given.
            var userProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId);

            if (shipTo != null && userProfile != null)
            {
                return this.CreateErrorServiceResult(result, SubCode.BudgetLimitsOnBothShipToAndUserProfile, "ShipTo and UserProfile both found");
            }

            // Years come from the calendars, so a year that has budgets but no calendar is not
            // listed.
            var allBudgetCalendars = unitOfWork.GetRepository<BudgetCalendar>().GetTable().Where(b => b.CustomerId == customer.Id);

            result.BudgetCollection = new List<GetBudgetResult>();

            foreach (var fiscalYearCalendar in allBudgetCalendars)
            {
                // The true flag is the same full-grid argument that GetBudgetHandler takes from
                // FullGrid. Lines without a start date are dropped.
                var yearSort = BudgetHelper.GetCustomerBudgetReviewDtos(billTo, shipTo, userProfile, fiscalYearCalendar.FiscalYear, true, unitOfWork).Where(x=>x.StartDate != default(DateTime)).ToList();
                result.BudgetCollection.Add(
                    new GetBudgetResult
                    {
                        BudgetLineColectionDto = yearSort,
                        FiscalYearEndDate = fiscalYearCalendar.FiscalYearEndDate,
                        FiscalYear = fiscalYearCalendar.FiscalYear,
                        UserProfileId = parameter.UserProfileId,
                        ShipToId = parameter.ShipToId
                    });
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
