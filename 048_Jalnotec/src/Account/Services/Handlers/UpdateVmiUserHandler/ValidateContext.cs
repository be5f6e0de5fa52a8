/*
 * Loads the target user profile by parameter.UserId, with its Customers included, and places it on
 * the result for the later VMI-user handlers. An unknown id stops the chain with NotFound.
 */
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.UpdateVmiUserHandler
{
	[DependencyName("ValidateContext")]
	public sealed class ValidateContext : HandlerBase<UpdateVmiUserParameter, UpdateVmiUserResult>
	{
		/// <summary>
		/// 500 is the lowest Order among these handlers. UpdateRole and AssignVmiLocations read
		/// result.UserProfile, and AssignVmiLocations enumerates the Customers that the Include
		/// loads.
		/// </summary>
		public override int Order => 500;

		public override UpdateVmiUserResult Execute(IUnitOfWork unitOfWork, UpdateVmiUserParameter parameter, UpdateVmiUserResult result)
		{
			var userProfile = unitOfWork.GetRepository<UserProfile>().GetTable().Include(o => o.Customers)
				.FirstOrDefault(p => p.Id == parameter.UserId);
			if (userProfile == null)
			{
				return this.CreateErrorServiceResult<UpdateVmiUserResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
			}

			result.UserProfile = userProfile;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
