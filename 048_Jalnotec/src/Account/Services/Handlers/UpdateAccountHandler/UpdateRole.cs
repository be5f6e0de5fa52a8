/*
 * Changes the role of the loaded account through the account pipeline and records the requested
 * role on the result. A blank role, or one equal to the current role ignoring case, only writes
 * parameter.Role into result.GetAccountResult.Role and moves on. Any other role needs a caller
 * with a role that can update users. A failed SetRole stops the chain with its own sub-code and
 * message.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("UpdateRole")]
    public sealed class UpdateRole : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private readonly Pipelines.IAccountPipeline accountPipeline;
        private readonly IAuthenticationService authenticationService;

        public UpdateRole(Pipelines.IAccountPipeline accountPipeline, IAuthenticationService authenticationService)
        {
            this.accountPipeline = accountPipeline;
            this.authenticationService = authenticationService;
        }

        public override int Order
        {
            get
            {
                return 1200;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            var accountResult = result.GetAccountResult.UserProfile;

            // A blank role removes the current role, before the unchanged-role exit below, when the
            // signed-in user holds a role that can update users; for anyone else it keeps the role,
            // as UpdateApprover reads it.
            if (parameter.Role.IsBlank() && result.GetRoleNameResult.RoleName.IsNotBlank() && result.GetRolesResult.RolesThatCanUpdateUsers.Any(o => SiteContext.Current.IsUserInRole(o)))
            {
                // Removes by the role name GetAccount read earlier, taken from GetRoleNameResult.
                this.authenticationService.RemoveUserFromRole(accountResult.UserName, result.GetRoleNameResult.RoleName);
            }

            if (parameter.Role.IsBlank() || parameter.Role.EqualsIgnoreCase(result.GetRoleNameResult.RoleName))
            {
                // For a blank role this stores the blank value, even when the removal above was
                // skipped because the caller lacks permission.
                result.GetAccountResult.Role = parameter.Role;
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!result.GetRolesResult.RolesThatCanUpdateUsers.Any(o => SiteContext.Current.IsUserInRole(o)))
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, Core.Providers.MessageProvider.Current.Forbidden);
            }

            // Example: current role A and requested role B, with permission, reaches SetRole with
            // B. A requested lowercase a would already have exited above as unchanged.
            var setRoleResult = this.accountPipeline.SetRole(new SetRoleParameter(accountResult, parameter.Role));
            if (setRoleResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, setRoleResult.SubCode, setRoleResult.Message);
            }

            // Written only after SetRole succeeds; on failure the error result is returned without
            // this assignment.
            result.GetAccountResult.Role = parameter.Role;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
