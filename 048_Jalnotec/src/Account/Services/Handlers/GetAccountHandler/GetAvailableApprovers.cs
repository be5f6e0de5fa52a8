/*
 * When approvers are requested, fills AvailableApprovers. It takes the user names linked to the
 * current bill-to customer, optionally narrowed by a substring filter, and intersects them with
 * the users who hold a role that can approve. The names are then sorted and optionally capped.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(GetAvailableApprovers))]
    public sealed class GetAvailableApprovers : HandlerBase<GetAccountParameter, GetAccountResult>
    {
        /// <summary>
        /// Lazy, so the pipeline and the authentication service are resolved only when a request
        /// actually asks for approvers.
        /// </summary>
        private readonly Lazy<IAccountPipeline> accountPipeline;
        private readonly Lazy<IAuthenticationService> authenticationService;

        public GetAvailableApprovers(Lazy<IAccountPipeline> accountPipeline, Lazy<IAuthenticationService> authenticationService)
        {
            this.accountPipeline = accountPipeline;
            this.authenticationService = authenticationService;
        }

        public override int Order => 700;

        public override GetAccountResult Execute(IUnitOfWork unitOfWork, GetAccountParameter parameter, GetAccountResult result)
        {
            if (!parameter.GetAvailableApprovers)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A failed role lookup stops the chain and returns its sub-code and message.
            var getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getRolesResult.SubCode, getRolesResult.Message);
            }

            var usersWithRoles = this.authenticationService.Value.GetAllUsersWithRoles(getRolesResult.RolesThatCanBeApprovers);
            // This is still a query at this point, so the customer match and the optional name
            // filter below run before any rows are loaded.
            var approversQuery = unitOfWork.GetRepository<UserProfile>().GetTable()
                .Where(o => o.Customers.Any(p => p.Id == SiteContext.Current.BillTo.Id)).Select(o => o.UserName);

            if (parameter.ApproversUsernameFilter.IsNotBlank())
            {
                approversQuery = approversQuery.Where(o => o.Contains(parameter.ApproversUsernameFilter));
            }

            if (parameter.NumberOfApprovers is not null)
            {
                // Intersect runs in memory after ToList, drops duplicate names and uses default
                // case-sensitive string equality. For example, names [c, a, b, a] with approvers
                // {a, b, c} and NumberOfApprovers 2 give [a, b]. A cap of 0 or less yields an
                // empty list.
                result.AvailableApprovers = approversQuery.ToList().Intersect(usersWithRoles).OrderBy(o => o).Take(parameter.NumberOfApprovers.Value).ToList();
            }
            else
            {
                result.AvailableApprovers = approversQuery.ToList().Intersect(usersWithRoles).OrderBy(o => o).ToList();
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
