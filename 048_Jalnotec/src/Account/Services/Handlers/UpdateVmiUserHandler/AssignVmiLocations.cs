/*
 * Replaces the VMI location customers assigned to the user loaded by ValidateContext with those
 * named in the request. Current VMI-location customers are unassigned through the account
 * pipeline. The requested locations are then fetched from the location service, and their
 * customers are assigned. Finally the vmiLocations etag cache is invalidated. A null list means no
 * change, while an empty list removes every assignment.
 */
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Pipelines;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.EtagCache;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.UpdateVmiUserHandler
{
	[DependencyName("AssignVmiLocations")]
	public sealed class AssignVmiLocations : HandlerBase<UpdateVmiUserParameter, UpdateVmiUserResult>
	{
		private readonly IAccountPipeline _accountPipeline;
		private readonly IVmiLocationService _vmiLocationService;
		private readonly IEtagCachePipeline _etagCachePipeline;

		public AssignVmiLocations(IAccountPipeline accountPipeline, IVmiLocationService vmiLocationService, IEtagCachePipeline etagCachePipeline)
		{
			this._accountPipeline = accountPipeline;
			this._vmiLocationService = vmiLocationService;
			this._etagCachePipeline = etagCachePipeline;
		}

		/// <summary>
		/// Needs result.UserProfile with its Customers loaded, which ValidateContext (Order 500)
		/// supplies.
		/// </summary>
		public override int Order => 700;

		public override UpdateVmiUserResult Execute(IUnitOfWork unitOfWork, UpdateVmiUserParameter parameter, UpdateVmiUserResult result)
		{
			if (parameter.VmiLocationIds == null)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// The session's current bill-to is kept even if it is a VMI location. ToList takes a
			// snapshot, so the loop does not enumerate UserProfile.Customers while customers are
			// being unassigned from it.
			var currentVmiCustomers = result.UserProfile.Customers.Where(o => o.IsVmiLocation && o.Id != SiteContext.Current.BillTo.Id).ToList();
			foreach (var customer in currentVmiCustomers)
			{
				// A failure stops the loop and returns the error, and customers handled earlier in
				// the list stay unassigned.
				var unassignCustomerResult = this._accountPipeline.UnassignCustomer(new UnassignCustomerParameter(result.UserProfile, customer));
				if (unassignCustomerResult.ResultCode != ResultCode.Success)
				{
					return this.CreateErrorServiceResult<UpdateVmiUserResult>(result, unassignCustomerResult.SubCode, unassignCustomerResult.Message);
				}
			}

			// An empty list ends here after the removals, so this path never invalidates the etag
			// cache.
			if (parameter.VmiLocationIds.Count == 0)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var getVmiLocationCollectionResult = this._vmiLocationService.GetVmiLocationCollection(new GetVmiLocationCollectionParameter(parameter.VmiLocationIds) { PageSize = 1000 });
			if (getVmiLocationCollectionResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<UpdateVmiUserResult>(result, getVmiLocationCollectionResult.SubCode, getVmiLocationCollectionResult.Message);
			}

			// Locations without a customer are skipped, so their ids are dropped rather than
			// causing an error.
			var newVmiCustomers = getVmiLocationCollectionResult.VmiLocations.Where(o => o.Customer != null).Select(o => o.Customer).ToList();
			foreach (var customer in newVmiCustomers)
			{
				var assignCustomerResult = this._accountPipeline.AssignCustomer(new AssignCustomerParameter(result.UserProfile, customer));
				if (assignCustomerResult.ResultCode != ResultCode.Success)
				{
					return this.CreateErrorServiceResult<UpdateVmiUserResult>(result, assignCustomerResult.SubCode, assignCustomerResult.Message);
				}
			}

			// The cache is invalidated only after every assignment has succeeded.
			this._etagCachePipeline.InvalidateCache(new InvalidateCacheParameter
			{
				Resource = "vmiLocations"
			});
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
