/*
 * Copies the request's user id, role, VMI location ids and remove flag onto the result, so the
 * response echoes what was requested.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.UpdateVmiUserHandler
{
	[DependencyName("SetUpdateVmiUserResult")]
	public sealed class SetUpdateVmiUserResult : HandlerBase<UpdateVmiUserParameter, UpdateVmiUserResult>
	{
		/// <summary>
		/// 800 is the highest Order among ValidateContext, UpdateRole, AssignVmiLocations and this
		/// handler.
		/// </summary>
		public override int Order => 800;

		public override UpdateVmiUserResult Execute(IUnitOfWork unitOfWork, UpdateVmiUserParameter parameter, UpdateVmiUserResult result)
		{
			result.UserId = parameter.UserId;
			result.Role = parameter.Role;
			// The result gets the same list reference as the parameter, not a copy.
			result.VmiLocationIds = parameter.VmiLocationIds;
			result.RemoveVmiPermissions = parameter.RemoveVmiPermissions;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
