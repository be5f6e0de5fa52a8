/*
 * Saves changes to one fiscal year's budget setup for the bill-to customer in the site context, in
 * two independent parts that run in order when their inputs are present. BudgetPeriods rewrites
 * the year's calendar and creates it if needed. Budgets rewrites the period amounts of one
 * customer budget for the bill-to, a ship-to or a user profile, creating it only when the year
 * already has a calendar. Each part echoes the saved state back through the same helper reads the
 * get handlers use. With neither input, nothing is changed.
 */
using System;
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
    [DependencyName("UpdateBudgetHandler")]
    public class UpdateBudgetHandler : HandlerBase<UpdateBudgetParameter, UpdateBudgetResult>
    {
        protected readonly IBudgetHelper BudgetHelper;

        public UpdateBudgetHandler(IBudgetHelper budgetHelper)
        {
            BudgetHelper = budgetHelper;
        }

        public override int Order => 500;

        public override UpdateBudgetResult Execute(IUnitOfWork unitOfWork, UpdateBudgetParameter parameter, UpdateBudgetResult result)
        {
            if (parameter.BudgetPeriods != null)
            {
                var customer = SiteContext.Current.BillTo;

                if (customer == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Customer"));
                }

                // One calendar per customer and fiscal year is expected, and the first match is
                // taken.
                var calendar = unitOfWork.GetRepository<BudgetCalendar>().GetTable().FirstOrDefault(b => b.CustomerId == customer.Id && b.FiscalYear.Equals(parameter.FiscalYear));

                if (calendar == null)
                {
                    // A new calendar keeps an empty Id, which is how the check below tells it
                    // apart from a loaded one.
                    calendar = new BudgetCalendar {CustomerId = customer.Id, FiscalYear = parameter.FiscalYear};
                }

                // The helper writes the supplied start dates onto the calendar, and the year end
                // is replaced with the given value.
                BudgetHelper.DenormalizeStartDatePeriods(calendar, parameter.BudgetPeriods);
                calendar.FiscalYearEndDate = parameter.FiscalYearEndDate;

                // Only a new calendar is inserted; a loaded one is changed in place.
                if (calendar.Id.Equals(Guid.Empty))
                {
                    unitOfWork.GetRepository<BudgetCalendar>().Insert(calendar);
                }

                // The periods are read back through the same helper, so the result shows what was
                // stored, without empty periods.
                result.BudgetPeriods = BudgetHelper.NormalizeStartDatePeriods(calendar).Where(x=>x.HasValue).ToList();
                result.FiscalYearEndDate = calendar.FiscalYearEndDate;
                result.FiscalYear = calendar.FiscalYear;
            }

            if (parameter.Budgets != null)
            {
                // Reloads the bill-to through the unit of work, using the site context's id,
                // instead of using the context object itself.
                var customer = unitOfWork.GetRepository<Customer>().Get(SiteContext.Current.BillTo.Id);

                if (customer == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Customer: " + SiteContext.Current.BillTo.Id));
                }

                var billTo = customer;

                var shipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);

                var userProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId);

                // A budget targets either a ship-to or a user profile, never both.
                if (shipTo != null && userProfile != null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.BudgetLimitsOnBothShipToAndUserProfile, "ShipTo and UserProfile both found");
                }

                var customerBudgets = unitOfWork.GetRepository<CustomerBudget>().GetTable().Where(c => c.FiscalYear.Equals(parameter.FiscalYear));

                CustomerBudget customerBudget;
                // The budget is chosen by target: the user profile first, then the ship-to, then
                // the bill-to-only row with neither set, which is allowed only when both ids are
                // empty. Example: a ShipToId that matches no customer leaves both lookups null
                // with a non-empty id, so the else branch returns NotFound instead of editing the
                // bill-to budget.
                if (userProfile != null)
                {
                    customerBudget = customerBudgets.FirstOrDefault(c => c.CustomerId == customer.Id && c.UserProfileId == userProfile.Id);
                }
                else if (shipTo != null)
                {
                    customerBudget = customerBudgets.FirstOrDefault(c => c.CustomerId == customer.Id && c.ShipToCustomerId == shipTo.Id);
                }
                else if (parameter.UserProfileId == Guid.Empty && parameter.ShipToId == Guid.Empty)
                {
                    customerBudget = customerBudgets.FirstOrDefault(c => c.CustomerId == customer.Id && c.ShipToCustomerId == null && c.UserProfileId == null);
                }
                else
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile or ShipTo"));
                }
                
                var createNewCustomerbudget = customerBudget == null;
                // Looked up on every budget update because its year end date goes into the result.
                var calendar = unitOfWork.GetRepository<BudgetCalendar>().GetTable().FirstOrDefault(b => b.CustomerId.Equals(customer.Id) && b.FiscalYear.Equals(parameter.FiscalYear));
                if (createNewCustomerbudget)
                {
                    // A new budget needs a calendar for the year to exist, while an existing
                    // budget is updated even without one.
                    if (calendar == null)
                    {
                        return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, 
                            $"Budget calendar for {parameter.FiscalYear} year"));
                    }

                    customerBudget = unitOfWork.GetRepository<CustomerBudget>().Create();
                    // Ids are copied from the parameter and the other target is left null. A
                    // bill-to budget has both null, which matches the lookup above.
                    customerBudget.CustomerId = SiteContext.Current.BillTo.Id;
                    if(parameter.UserProfileId != Guid.Empty)
                    {
                        customerBudget.UserProfileId = parameter.UserProfileId;
                    }
                    if(parameter.ShipToId != Guid.Empty)
                    {
                        customerBudget.ShipToCustomerId = parameter.ShipToId;
                    }
                    customerBudget.FiscalYear = parameter.FiscalYear;
                }

                // Amounts are written onto the budget before a new one is inserted, so it is
                // inserted with its periods already set.
                BudgetHelper.DenormalizePeriodBudgets(customerBudget, parameter.Budgets.ToList());

                if (createNewCustomerbudget)
                {
                    unitOfWork.GetRepository<CustomerBudget>().Insert(customerBudget);
                }

                // The grid is read back with the full-grid flag off, and only dated lines are
                // kept.
                result.BudgetLineColectionDto = BudgetHelper.GetCustomerBudgetReviewDtos(billTo, shipTo, userProfile, parameter.FiscalYear, false, unitOfWork).Where(x=>x.StartDate != default(DateTime)).ToList();
                result.FiscalYearEndDate = calendar?.FiscalYearEndDate;
                result.FiscalYear = parameter.FiscalYear;
                result.UserProfileId = parameter.UserProfileId;
                result.ShipToId = parameter.ShipToId;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
