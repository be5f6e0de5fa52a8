/*
 * Prepares the context for building budget collections. A current bill-to is required, or the
 * request ends with a ContextNotSet error. The requested ship-to customer and user profile are
 * looked up by id, and a request where both are found is rejected. The resolved entities, either
 * of which may be null, are stored on the result for GetBudgetCollection.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Services.Handlers.GetBudgetCollectionHandler
{
	[DependencyName(nameof(ValidateContext))]
	public sealed class ValidateContext : HandlerBase<GetBudgetCollectionParameter, GetBudgetCollectionResult>
	{
		public override int Order => 500;

		public override GetBudgetCollectionResult Execute(IUnitOfWork unitOfWork, GetBudgetCollectionParameter parameter, GetBudgetCollectionResult result)
		{
			var billTo = SiteContext.Current.BillTo;
			if (billTo == null)
			{
				return this.CreateErrorServiceResult(result, Core.Services.SubCode.ContextNotSet, string.Format(MessageProvider.Current.Not_Found, "BillTo"));
			}

			var shipTo = unitOfWork.GetRepository<Customer>().Get(parameter.ShipToId);
			var userProfile = unitOfWork.GetRepository<UserProfile>().Get(parameter.UserProfileId);
			// At most one of ship-to and user profile may resolve. An id that matches no row is
			// not an error here; it just leaves that entity null.
			if (shipTo != null && userProfile != null)
			{
				return this.CreateErrorServiceResult(result, Core.Services.SubCode.InvalidParameterValuesASR, "ShipTo and UserProfile both found");
			}

			result.BillTo = billTo;
			result.ShipTo = shipTo;
			result.UserProfile = userProfile;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
