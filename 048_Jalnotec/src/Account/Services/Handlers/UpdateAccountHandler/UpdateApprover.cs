/*
 * Sets or clears the approver on the loaded user profile, based on the role the account will have
 * after the update. The effective role is parameter.Role, or the current role name when
 * parameter.Role is blank. If that role is not one that requires an approver, the approver is
 * cleared. Otherwise an unchanged approver passes through. A change needs a caller with a role
 * that can update users, an approver name, and an existing user who holds one of the roles that
 * can be approvers.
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
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("UpdateApprover")]
    public sealed class UpdateApprover : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        /// <summary>
        /// Lazy, so the authentication service is created only when a new approver's roles have to
        /// be checked.
        /// </summary>
        private readonly Lazy<IAuthenticationService> authenticationService;

        public UpdateApprover(Lazy<IAuthenticationService> authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override int Order
        {
            get
            {
                return 1100;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            var accountResult = result.GetAccountResult.UserProfile;

            // Example: with Role blank and current role R, R is compared case-insensitively
            // against RolesThatRequireApprover; with Role set to S, S is used instead.
            if (!result.GetRolesResult.RolesThatRequireApprover.Any(o => o.EqualsIgnoreCase(parameter.Role.IsBlank() ? result.GetRoleNameResult.RoleName : parameter.Role)))
            {
                // Clearing at this point needs no permission check.
                accountResult.ApproverUserProfile = null;
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // User names are matched ignoring case, so resending the current approver is not a
            // change and needs no permission.
            if (accountResult.ApproverUserProfile != null && parameter.Approver.EqualsIgnoreCase(accountResult.ApproverUserProfile.UserName))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!result.GetRolesResult.RolesThatCanUpdateUsers.Any(o => SiteContext.Current.IsUserInRole(o)))
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, Core.Providers.MessageProvider.Current.Forbidden);
            }

            // Both blank means the current role still needs an approver, and the approver is
            // removed. A blank Approver together with a Role set is rejected below.
            if (parameter.Approver.IsBlank() && parameter.Role.IsBlank())
            {
                accountResult.ApproverUserProfile = null;
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (parameter.Approver.IsBlank() && parameter.Role.IsNotBlank())
            {
                return this.CreateErrorServiceResult(result, SubCode.AccountServiceApproverRoleRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
            }

            var newApprover = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.Approver);
            if (newApprover == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFoundBase, string.Format(MessageProvider.Current.Not_Found, "Approver"));
            }

            // The candidate passes if any one of that user's roles appears in
            // RolesThatCanBeApprovers.
            if (!authenticationService.Value.GetRolesForUser(newApprover.UserName).Any(o => result.GetRolesResult.RolesThatCanBeApprovers.Contains(o.RoleName)))
            {
                return this.CreateErrorServiceResult(result, SubCode.AccountServiceApproverRoleRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
            }

            // Both the navigation property and its Id are set, so either view of the relation
            // reflects the new approver.
            accountResult.ApproverUserProfile = newApprover;
            accountResult.ApproverUserProfileId = newApprover.Id;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
