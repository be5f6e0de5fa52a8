/*
 * Sets the user's VMI role. Both VMI roles are removed first. If RemoveVmiPermissions is set,
 * nothing more is done. Otherwise the requested role is checked for existence and added.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.UpdateVmiUserHandler
{
	[DependencyName("UpdateRole")]
	public sealed class UpdateRole : HandlerBase<UpdateVmiUserParameter, UpdateVmiUserResult>
	{
		private readonly IAuthenticationService _authenticationService;

		public UpdateRole(IAuthenticationService authenticationService)
		{
			this._authenticationService = authenticationService;
		}

		public override int Order => 600;

		public override UpdateVmiUserResult Execute(IUnitOfWork unitOfWork, UpdateVmiUserParameter parameter, UpdateVmiUserResult result)
		{
			// Skipped only when no role is named and removal was not requested.
			if (parameter.Role.IsBlank() && !parameter.RemoveVmiPermissions)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var userName = result.UserProfile.UserName;
			// Both roles are removed before the new role is checked, so a role that does not exist
			// leaves the user with neither VMI role and a NotFound error. For example, Role
			// "VMI_User" given to a "VMI_Admin" user ends with only "VMI_User".
			this._authenticationService.RemoveUserFromRole(userName, "VMI_Admin");
			this._authenticationService.RemoveUserFromRole(userName, "VMI_User");

			// RemoveVmiPermissions takes precedence over any Role supplied with it.
			if (parameter.RemoveVmiPermissions)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			if (!this._authenticationService.RoleExists(parameter.Role))
			{
				return this.CreateErrorServiceResult<UpdateVmiUserResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, parameter.Role + " role"));
			}

			// Any existing role name is accepted here, not only the two VMI roles.
			this._authenticationService.AddUserToRole(userName, parameter.Role);
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
