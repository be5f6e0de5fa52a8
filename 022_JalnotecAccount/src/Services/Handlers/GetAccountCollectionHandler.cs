/*
 * Fills the account list for the signed-in user according to what that user may see. Salespersons
 * and users in any role from RolesThatCanViewUsers get the profiles of a requested bill-to, or of
 * the current bill-to when none is requested, while other users get only their own profile.
 * Administration requests without a BillToId are handed straight to the next handler.
 */
using System.Linq;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Account.Services.Handlers.Helpers;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Customers.Services;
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
	[DependencyName("GetAccountCollectionHandler")]
	public class GetAccountCollectionHandler : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
	{
		protected readonly IAccountHelper AccountHelper;
		protected readonly ICustomerService CustomerService;
		
		public GetAccountCollectionHandler(ICustomerService customerService, IAccountHelper accountHelper)
		{
			this.CustomerService = customerService;
			this.AccountHelper = accountHelper;
		}

		public override int Order
		{
			get
			{
				return 500;
			}
		}

		public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
		{
			var siteContext = SiteContext.Current;

			var profile = siteContext.UserProfile;

			if (profile == null)
				return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));

			// Holds the Salesperson record or null; a non-null value both allows listing and later
			// limits a requested bill-to to ones this person is primary salesperson for.
			var isSalesperson = unitOfWork.GetRepository<Salesperson>().GetTable().FirstOrDefault(sp => sp.UserProfileId == profile.Id);
			var canViewAllProfiles = AccountHelper.RolesThatCanViewUsers.Any(role => siteContext.IsUserInRole(role));

			if (isSalesperson != null || canViewAllProfiles)
			{
				if (parameter.BillToId.HasValue)
				{
					var service = CustomerService;
					var getBillToParameter = new GetBillToParameter();
					getBillToParameter.BillToId = parameter.BillToId;
					// Asks the customer service to include the bill-to's user profiles, which the
					// line below reads.
					getBillToParameter.GetUserProfiles = true;
					var billTo = service.GetBillTo(getBillToParameter).BillTo;

					if (billTo == null)
						return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "BillTo"));

					// Applies even when the user also holds a viewing role: a salesperson who is
					// not the bill-to's primary salesperson gets Forbidden.
					if (isSalesperson != null && (isSalesperson.Id != billTo.PrimarySalespersonId))
						return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);

					billTo.UserProfiles.ToList().ForEach(up => result.GetAccountResults.Add(AccountHelper.UpdateGetAccountResult(new GetAccountResult(), unitOfWork, up)));
				}
				else
				{
					if (parameter.IsAdministration)
					{
						// Returns here so the final NextHandler call is not made a second time.
						return this.NextHandler.Execute(unitOfWork, parameter, result);
					}

					if (siteContext.BillTo == null)
						return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "BillTo"));

					// Skips profiles whose Id is already in the results, so entries added earlier
					// are not duplicated.
					foreach (var userProfile in siteContext.BillTo.UserProfiles.Where(up => !result.GetAccountResults.Any(r => r.UserProfile.Id == up.Id)))
					{
						result.GetAccountResults.Add(AccountHelper.UpdateGetAccountResult(new GetAccountResult(), unitOfWork, userProfile));
					}
				}
			}
			else
			{
				// Users without listing rights see only their own profile, reloaded by Id through
				// the repository.
				result.GetAccountResults.Add(AccountHelper.UpdateGetAccountResult(new GetAccountResult(), unitOfWork, unitOfWork.GetRepository<UserProfile>().Get(profile.Id)));
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
