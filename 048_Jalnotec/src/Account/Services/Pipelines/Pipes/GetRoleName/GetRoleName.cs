/*
 * Finds a user's standard role name and VMI role name by matching the roles the authentication
 * service holds for the user against the groups returned by the account pipeline's GetRoles. An
 * unknown user name gives no roles, so both names come back empty. A failed roles lookup returns
 * an Error result with its sub code and messages. SetRole and CreateGetAccountResult both call
 * IAccountPipeline.GetRoleName and read these two names.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Pipelines.Pipes.GetRoleName
{
    public sealed class GetRoleName : IPipe<GetRoleNameParameter, GetRoleNameResult>
    {
        private readonly IAuthenticationService authenticationService;
        private readonly IAccountPipeline accountPipeline;

        public GetRoleName(IAuthenticationService authenticationService, IAccountPipeline accountPipeline)
        {
            this.authenticationService = authenticationService;
            this.accountPipeline = accountPipeline;
        }

        public int Order => 100;

        public GetRoleNameResult Execute(IUnitOfWork unitOfWork, GetRoleNameParameter parameter, GetRoleNameResult result)
        {
            string[] currentRoles =
                this.authenticationService.UserNameAlreadyExists(parameter.UserProfile.UserName)
                    ? this.authenticationService.GetRolesForUser(parameter.UserProfile.UserName)
                        .Select(r => r.RoleName)
                        .ToArray()
                    : Enumerable.Empty<string>().ToArray();

            var rolesResult = this.accountPipeline.GetRoles(new GetRolesParameter());
            if (rolesResult.ResultCode != ResultCode.Success)
            {
                return new GetRoleNameResult
                {
                    ResultCode = ResultCode.Error,
                    SubCode = rolesResult.SubCode,
                    Messages = rolesResult.Messages
                };
            }

            return new GetRoleNameResult
            {
                RoleName = currentRoles.FirstOrDefault(role => rolesResult.StandardRoles.Contains(role)) ?? string.Empty,
                VmiRoleName = currentRoles.FirstOrDefault(role => rolesResult.VmiRoles.Contains(role, StringComparer.OrdinalIgnoreCase)) ?? string.Empty
            };
        }
    }
}
