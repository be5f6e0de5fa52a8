using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;

namespace Jalnotec.Budget.Services.Handlers.GetAvailableBudgetBalanceHandler
{
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetFilterForBudgetEnforcementLevel")]
    public sealed class GetFilterForBudgetEnforcementLevel : HandlerBase<GetAvailableBudgetBalanceParameter, GetAvailableBudgetBalanceResult>
    {
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetAvailableBudgetBalanceResult Execute(
            IUnitOfWork unitOfWork,
            GetAvailableBudgetBalanceParameter parameter,
            GetAvailableBudgetBalanceResult result)
        {
            var billTo = result.BillTo;

            // Runs after the bill-to is loaded and validated, so BillTo is not null here; at
            // Customer level neither ShipTo nor UserProfile is loaded, so the budget review sees
            // both as null.
            if (billTo.BudgetEnforcementLevel == BudgetEnforcementLevel.ShipTo.ToString())
            {
                // The ship-to is looked up only for ShipTo enforcement, and a missing one ends the
                // chain with NotFound.
                result.ShipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);

                if (result.ShipTo == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "ShipTo"));
                }
            }
            else if (billTo.BudgetEnforcementLevel == BudgetEnforcementLevel.User.ToString())
            {
                result.UserProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId);

                if (result.UserProfile == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "User"));
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
