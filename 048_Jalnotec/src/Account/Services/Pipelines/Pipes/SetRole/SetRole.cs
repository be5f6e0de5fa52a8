/*
 * Replaces a user's standard role with the requested one. A blank role leaves everything
 * unchanged, and a role missing from the standard roles returned by GetRoles is refused as
 * forbidden. Otherwise the user's current standard role, if there is one and it differs, is
 * removed before the new role is added. Failures from the two role lookups become error results
 * that keep their sub code and message.
 */
using System;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Pipelines.Pipes.SetRole
{
    public sealed class SetRole : IPipe<SetRoleParameter, SetRoleResult>
    {
        private readonly IAuthenticationService authenticationService;
        private readonly IAccountPipeline accountPipeline;

        public SetRole(IAuthenticationService authenticationService, IAccountPipeline accountPipeline)
        {
            this.authenticationService = authenticationService;
            this.accountPipeline = accountPipeline;
        }

        public int Order => 100;

        public SetRoleResult Execute(IUnitOfWork unitOfWork, SetRoleParameter parameter, SetRoleResult result)
        {
            var newRole = parameter.Role;
            if (newRole.IsBlank())
            {
                return result;
            }

            var user = parameter.UserProfile;

            var rolesResult = this.accountPipeline.GetRoles(new GetRolesParameter());
            if (rolesResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<SetRoleResult>(result, rolesResult.SubCode, rolesResult.Message);
            }

            // A name not in StandardRoles is rejected here, so this pipe cannot grant roles
            // outside that group.
            if (!rolesResult.StandardRoles.Contains(newRole))
            {
                return PipelineHelper.CreateErrorPipelineResult<SetRoleResult>(result, SubCode.ActionForbidden, MessageProvider.Current.Forbidden);
            }

            var currentRoleResult = this.accountPipeline.GetRoleName(new GetRoleNameParameter(user));
            if (currentRoleResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<SetRoleResult>(result, currentRoleResult.SubCode, currentRoleResult.Message);
            }

            var role = currentRoleResult.RoleName;

            // Removal is skipped when the user has no standard role yet, or already has the new
            // one ignoring case; e.g. current Buyer1 and new buyer1 removes nothing.
            if (!role.IsBlank() && !role.EqualsIgnoreCase(newRole))
            {
                // The role needs to be changed
                this.authenticationService.RemoveUserFromRole(user.UserName, role);
            }

            // This line is also reached when the role is unchanged, so AddUserToRole can be called
            // for a user who is already in that role.
            this.authenticationService.AddUserToRole(user.UserName, newRole);

            return result;
        }
    }
}
