/*
 * Loads the entity that a bill-to's budget is enforced against. For ship-to enforcement it fetches
 * the Customer named by parameter.ShipToId into result.ShipTo, and for user enforcement the
 * UserProfile named by parameter.UserProfileId into result.UserProfile. It reads result.BillTo,
 * which ValidateBudgetEnforcementLevel (Order 100) loads and may downgrade, so it depends on that
 * pipe having run before this one (Order 200).
 */
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetAvailableBudgetBalancePipes
{
    [DependencyName("GetFilterForBudgetEnforcementLevel")]
    public sealed class GetFilterForBudgetEnforcementLevel : IPipe<GetAvailableBudgetBalanceParameter, GetAvailableBudgetBalanceResult>
    {
        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetAvailableBudgetBalanceResult Execute(IUnitOfWork unitOfWork, GetAvailableBudgetBalanceParameter parameter, GetAvailableBudgetBalanceResult result)
        {
            var billTo = result.BillTo;

            // Levels are stored as strings and compared against enum member names. Any other
            // level, such as None, loads nothing and returns the result unchanged.
            if (billTo.BudgetEnforcementLevel == nameof(BudgetEnforcementLevel.ShipTo))
            {
                result.ShipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);
                if (result.ShipTo == null)
                {
                    // A ship-to id with no matching Customer yields a NotFound error result naming
                    // ShipTo instead of the normal result.
                    return PipelineHelper.CreateErrorPipelineResult<GetAvailableBudgetBalanceResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "ShipTo"));
                }
            }
            else if (billTo.BudgetEnforcementLevel == nameof(BudgetEnforcementLevel.User))
            {
                result.UserProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId);
                if (result.UserProfile == null)
                {
                    return PipelineHelper.CreateErrorPipelineResult<GetAvailableBudgetBalanceResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "User"));
                }
            }

            return result;
        }
    }
}
