/*
 * Builds the administration list of accounts. When the parameter asks for administration and the
 * current user may view profiles, the user profiles linked to the current bill-to are filtered by
 * search text, sorted, paged and mapped to GetAccountResult items with a location label. Unless
 * the bill-to is missing, control then passes to the next handler, with the result untouched when
 * the checks fail.
 */
using System.Linq;
using Jalnotec.Account.Services.Handlers.Helpers;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Common.DynamicLinq;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers
{
	[DependencyName("GetAccountAdministrationCollectionHandler")]
	public class GetAccountAdministrationCollectionHandler : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
	{
		protected readonly IAccountHelper AccountHelper;

		public GetAccountAdministrationCollectionHandler(IAccountHelper accountHelper)
		{
			this.AccountHelper = accountHelper;
		}

		/// <summary>
		/// 550 is above the 500 returned by GetAccountCollectionHandler, which hands administration
		/// requests without a BillToId on to its next handler.
		/// </summary>
		public override int Order
		{
			get
			{
				return 550;
			}
		}

		public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
		{
			if (parameter.IsAdministration && this.CanViewProfiles(unitOfWork))
			{
				var billTo = SiteContext.Current.BillTo;

				if (billTo == null)
					return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "BillTo"));

				var profiles = unitOfWork.GetRepository<UserProfile>().GetTable().Where(o => o.Customers.Any(p => p.Id == billTo.Id)).AsQueryable();

				// The match ignores case and runs against "First Last UserName" joined by spaces,
				// so a search such as "ann smith" can span the first and last name fields.
				if (!string.IsNullOrWhiteSpace(parameter.SearchText))
					profiles = profiles.Where(p => (p.FirstName + " " + p.LastName + " " + p.UserName).ToLower().Contains(parameter.SearchText.ToLower()));

				// Only these four names reach the dynamic OrderBy; any other value, including
				// null, falls to the UserName default.
				switch (parameter.Sort)
				{
					case "UserName":
					case "UserName DESC":
					case "LastName":
					case "LastName DESC":
						profiles = profiles.OrderBy(parameter.Sort);
						break;
					// GetRoleName is a helper method, so role sorts run in memory after ToArray,
					// loading every matching profile before paging.
					case "Role":
						profiles = profiles.ToArray().OrderBy((Data.Entities.UserProfile c) => AccountHelper.GetRoleName(c)).AsQueryable();
						break;
					case "Role DESC":
						profiles = profiles.ToArray().OrderByDescending((Data.Entities.UserProfile c) => AccountHelper.GetRoleName(c)).AsQueryable();
						break;
					default:
						profiles = profiles.OrderBy(c => c.UserName);
						break;
				}

				// The result list is replaced, not appended, and the page is loaded before
				// UpdateGetAccountResult maps each profile.
				result.GetAccountResults = ApplyPaging(unitOfWork, parameter, result, profiles).ToList().Select(up =>
				{
					var accountResult = AccountHelper.UpdateGetAccountResult(new GetAccountResult(), unitOfWork, up);

					// Example: sequence 12, city Dayton, state Ohio, postal code 45402 gives "#12
					// Dayton, Ohio 45402"; a missing state leaves a double space.
					accountResult.DefaultLocation = up.DefaultCustomer == null ? string.Empty : "#" + up.DefaultCustomer.CustomerSequence + " " + up.DefaultCustomer.City + ", " + up.DefaultCustomer.State?.Name + " " + up.DefaultCustomer.PostalCode;
					return accountResult;
				}).ToList();
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}

		/// <summary>
		/// Returns false without a signed-in profile; the role check comes first, so the
		/// Salesperson query runs only when no role grants access.
		/// </summary>
		private bool CanViewProfiles(IUnitOfWork unitOfWork)
		{
			var siteContext = SiteContext.Current;
			if (siteContext.UserProfile == null)
				return false;

			if (AccountHelper.RolesThatCanViewUsers.Any(role => siteContext.IsUserInRole(role)))
				return true;

			var userProfileId = siteContext.UserProfile.Id;
			return unitOfWork.GetRepository<Salesperson>().GetTable().Any(sp => sp.UserProfileId == userProfileId);
		}
	}
}
