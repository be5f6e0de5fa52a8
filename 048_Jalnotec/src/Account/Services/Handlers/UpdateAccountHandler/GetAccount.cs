/*
 * Loads the account being updated and the role data that later steps of the update chain read, and
 * stops the chain when the caller may not edit that account. It fetches the account by
 * parameter.Id, then asks the account pipeline for that profile's role name and for the role
 * lists. It returns an error result as soon as any of these calls fails. Signed-in users may
 * update their own profile, but anyone else must hold a role that can update users. Only after
 * every check passes are the three results stored on result and the next handler called.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetAccount")]
    public sealed class GetAccount : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private readonly IAccountService accountService;
        /// <summary>
        /// Lazy, so the pipeline is built only when Execute first reads Value.
        /// </summary>
        private readonly Lazy<Pipelines.IAccountPipeline> accountPipeline;

        public GetAccount(IAccountService accountService, Lazy<Pipelines.IAccountPipeline> accountPipeline)
        {
            this.accountService = accountService;
            this.accountPipeline = accountPipeline;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            var getAccountResult = accountService.GetAccount(new GetAccountParameter { Id = parameter.Id });
            if (getAccountResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getAccountResult.SubCode, getAccountResult.Message);
            }

            var getRoleNameResult = this.accountPipeline.Value.GetRoleName(new Pipelines.Parameters.GetRoleNameParameter(getAccountResult.UserProfile));
            if (getRoleNameResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getRoleNameResult.SubCode, getRoleNameResult.Message);
            }

            var rolesResult = this.accountPipeline.Value.GetRoles(new Pipelines.Parameters.GetRolesParameter());

            if (rolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, rolesResult.SubCode, rolesResult.Message);
            }

            // Example: a user whose profile Id is X and who edits profile X skips the role check.
            // Editing any other Id needs at least one role from RolesThatCanUpdateUsers, and an
            // empty list means Forbidden.
            if (SiteContext.Current.UserProfileDto.Id != getAccountResult.UserProfile.Id)
            {
                if (!rolesResult.RolesThatCanUpdateUsers.Any(o => SiteContext.Current.IsUserInRole(o)))
                {
                    return this.CreateErrorServiceResult(result, SubCode.Forbidden, Core.Providers.MessageProvider.Current.Forbidden);
                }
            }

            // Set only on success; UpdateApprover, UpdateIsApproved and UpdateRole read these
            // three results without null checks.
            result.GetAccountResult = getAccountResult;
            result.GetRolesResult = rolesResult;
            result.GetRoleNameResult = getRoleNameResult;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
