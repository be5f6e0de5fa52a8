/*
 * Only in administration mode, checks that a user added with a role requiring an approver names a
 * usable approver. The role lists come from the account pipeline. The approver must be given, must
 * exist as a user profile, and must hold at least one role that can approve. Each failure returns
 * an error result and stops the chain, while roles needing no approver pass straight through.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ValidateApprover")]
    public sealed class ValidateApprover : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly Lazy<IAccountPipeline> accountPipeline;
        private readonly Lazy<IAuthenticationService> authenticationService;

        public ValidateApprover(
            Lazy<IAccountPipeline> accountPipeline,
            Lazy<IAuthenticationService> authenticationService)
        {
            this.accountPipeline = accountPipeline;
            this.authenticationService = authenticationService;
        }

        public override int Order => 700;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            if (!result.IsUserAdministration)
            {
                return base.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Roles are fetched only after the administration check, so self-registration never
            // calls GetRoles in this handler.
            GetRolesResult getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getRolesResult.SubCode, getRolesResult.Message);
            }

            // The role match ignores case: with "Buyer1" in RolesThatRequireApprover, a parameter
            // role of "buyer1" triggers the approver checks.
            if (getRolesResult.RolesThatRequireApprover.Any(x => x.EqualsIgnoreCase(parameter.Role)))
            {
                if (parameter.Approver.IsBlank())
                {
                    return this.CreateErrorServiceResult(result, SubCode.UpdateAccountApproverRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
                }

                // The approver is found by user name, not by id or email.
                var approverUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.Approver);

                if (approverUserProfile == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, string.Format(MessageProvider.Current.Not_Found, "Approver"));
                }

                // The approver's roles come from the authentication service, and just one of them
                // needs to be in RolesThatCanBeApprovers. A missing match reuses the
                // approver-required error rather than a separate sub code.
                if (!this.authenticationService.Value.GetRolesForUser(approverUserProfile.UserName).Any(o => getRolesResult.RolesThatCanBeApprovers.Contains(o.RoleName)))
                {
                    return this.CreateErrorServiceResult(result, SubCode.UpdateAccountApproverRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
                }
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
