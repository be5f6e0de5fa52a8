/*
 * Returns one account: the profile with the requested Id if it belongs to the current bill-to,
 * otherwise the signed-in user's own profile, after checking that the caller may view it. It can
 * also list the bill-to's users who hold an approver role, and the standard roles.
 */
using System.Linq;
using Jalnotec.Account.Services.Handlers.Helpers;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers
{
	[DependencyName("GetAccountHandler")]
	public class GetAccountHandler : HandlerBase<GetAccountParameter, GetAccountResult>
	{
		protected readonly IAccountHelper AccountHelper;

		public GetAccountHandler(IAccountHelper accountHelper)
		{
			this.AccountHelper = accountHelper;
		}

		public override int Order
		{
			get
			{
				return 500;
			}
		}
		
		public override GetAccountResult Execute(IUnitOfWork unitOfWork, GetAccountParameter parameter, GetAccountResult result)
		{
			// With an Id, a profile outside the current bill-to is not found, so the lookup also
			// limits access; this path needs SiteContext.Current.BillTo to be set.
			var profile = parameter.Id.HasValue ? unitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(o => o.Customers.Any(p => p.Id == SiteContext.Current.BillTo.Id) && o.Id == parameter.Id) : SiteContext.Current.UserProfile;

			if (profile == null)
				return CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));

			var salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(SiteContext.Current.UserProfile.Id);

			// Forbidden only when all of these hold: the profile is another user's, the caller has
			// no viewing role, and the caller is not the primary salesperson of the current
			// bill-to.
			if ((SiteContext.Current.UserProfile.Id != profile.Id)
				&& (!AccountHelper.RolesThatCanViewUsers.Any(role => SiteContext.Current.IsUserInRole(role)))
				&& ((salesperson == null)
				    || (SiteContext.Current.BillTo.PrimarySalespersonId != salesperson.Id)))
					return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);

			AccountHelper.UpdateGetAccountResult(result, unitOfWork, unitOfWork.GetRepository<UserProfile>().Get(profile.Id));

			if (parameter.GetAvailableApprovers)
			{
				// The bill-to filter runs in the query; AsEnumerable moves the role check, which
				// calls GetRoles, into memory.
				var query =
					(from x in unitOfWork.GetRepository<UserProfile>().GetTable()
					where x.Customers.Any(p => p.Id == SiteContext.Current.BillTo.Id)
					select x).AsEnumerable().Where(x => AccountHelper.GetRoles(x).Any(r => this.AccountHelper.RolesThatCanBeApprovers.Contains(r))).Select(p => p.UserName);

				result.AvailableApprovers = query.ToList();
			}

			if (parameter.GetAvailableRoles)
				result.AvailableRoles = this.AccountHelper.StandardRoles.ToList();

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
