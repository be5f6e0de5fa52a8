/*
 * Returns one fiscal year's budget data for the bill-to customer in the site context, in two
 * independent parts switched on by GetCalendar and GetReviews. The calendar part gives the year's
 * period start dates and year end. The reviews part gives the dated review lines for the bill-to,
 * ship-to or user profile, plus the currency. When both parts run, the reviews part writes
 * FiscalYear and FiscalYearEndDate a second time for the same year.
 */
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
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Handlers
{
    [DependencyName("GetBudgetHandler")]
    public class GetBudgetHandler : HandlerBase<GetBudgetParameter, GetBudgetResult>
    {
        protected readonly IBudgetHelper BudgetHelper;

        public GetBudgetHandler(IBudgetHelper budgetHelper)
        {
            BudgetHelper = budgetHelper;
        }

        public override int Order => 500;

        public override GetBudgetResult Execute(IUnitOfWork unitOfWork, GetBudgetParameter parameter, GetBudgetResult result)
        {
            var customer = SiteContext.Current.BillTo;

            if (customer == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Customer"));
            }

            if (parameter.GetCalendar)
            {
                var calendar = unitOfWork.GetRepository<BudgetCalendar>().GetTable().FirstOrDefault(b => b.CustomerId == customer.Id && b.FiscalYear.Equals(parameter.FiscalYear));

                // A year with no stored calendar gets an unsaved one that carries only the
                // customer and the year. The helper still has a calendar to read, and the
                // requested year is echoed back.
                if (calendar == null)
                {
                    calendar = new BudgetCalendar {Customer = new Customer {Id = customer.Id}, FiscalYear = parameter.FiscalYear};
                }

                result.BudgetPeriods = BudgetHelper.NormalizeStartDatePeriods(calendar).Where(x=>x.HasValue).ToList();
                result.FiscalYearEndDate = calendar.FiscalYearEndDate;
                result.FiscalYear = calendar.FiscalYear;
            }

            if (parameter.GetReviews)
            {
                var billTo = customer;

                var shipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);

                var userProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId);

                // A budget target is either a ship-to or a user profile, so finding both is
                // rejected. An id that matches nothing is treated as absent.
                if (shipTo != null && userProfile != null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.BudgetLimitsOnBothShipToAndUserProfile, "ShipTo and UserProfile both found");
                }

                // Read again only for its year end date. It may be null here, which gives a null
                // FiscalYearEndDate.
                var calendar = unitOfWork.GetRepository<BudgetCalendar>().GetTable().FirstOrDefault(b => b.CustomerId == customer.Id && b.FiscalYear.Equals(parameter.FiscalYear));

                // FullGrid is passed straight to the helper, and lines without a start date are
                // dropped.
                result.BudgetLineColectionDto = BudgetHelper.GetCustomerBudgetReviewDtos(billTo, shipTo, userProfile, parameter.FiscalYear, parameter.FullGrid, unitOfWork).Where(x=>x.StartDate != default(System.DateTime)).ToList();
                result.FiscalYearEndDate = calendar?.FiscalYearEndDate;
                result.FiscalYear = parameter.FiscalYear;
                result.UserProfileId = parameter.UserProfileId;
                result.ShipToId = parameter.ShipToId;
                // Uses the bill-to's own currency or, if it has none, the website default, the
                // same fallback the balance handler uses.
                result.Currency = SiteContext.Current.BillTo.Currency ?? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
