/*
 * This is the batch form of location removal: the same VMI setting check, then one collection
 * lookup for all requested ids, then archiving of every loaded location. GetVmiLocations writes
 * the list to result.VmiLocations and RemoveVmiLocations reads it, so the lookup's Order of 600
 * must stay below the removal's 700. The batch is all-or-nothing at lookup time: if any id is not
 * found, the chain ends before any location is archived.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiLocationsHandler
{
	[DependencyName("ValidateContext")]
	public sealed class ValidateContext : HandlerBase<BatchRemoveVmiLocationParameter, BatchRemoveVmiLocationResult>
	{
		private readonly OrderManagementGeneralSettings _settings;

		public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
		{
			this._settings = orderManagementSettings;
		}

		public override int Order
		{
			get { return 500; }
		}

		public override BatchRemoveVmiLocationResult Execute(IUnitOfWork unitOfWork, BatchRemoveVmiLocationParameter parameter, BatchRemoveVmiLocationResult result)
		{
			if (!this._settings.EnableVmi)
			{
				return this.CreateErrorServiceResult<BatchRemoveVmiLocationResult>(result, SubCode.Unchanged, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetVmiLocations")]
	public sealed class GetVmiLocations : HandlerBase<BatchRemoveVmiLocationParameter, BatchRemoveVmiLocationResult>
	{
		private IVmiLocationService vmiLocationService;

		public GetVmiLocations(IVmiLocationService vmiLocationService)
		{
			this.vmiLocationService = vmiLocationService;
		}

		public override int Order
		{
			get { return 600; }
		}

		public override BatchRemoveVmiLocationResult Execute(IUnitOfWork unitOfWork, BatchRemoveVmiLocationParameter parameter, BatchRemoveVmiLocationResult result)
		{
			// A null or empty id list fails with ValidationError and a null message, and the
			// service is never called.
			if (parameter.VmiLocationIds == null || parameter.VmiLocationIds.Count == 0)
			{
				return this.CreateErrorServiceResult<BatchRemoveVmiLocationResult>(result, SubCode.ValidationError, (string)null);
			}

			// PageSize is set to the number of ids so that paging cannot cut the result below the
			// requested count, which the check below would reject.
			var getVmiLocationCollectionResult = this.vmiLocationService.GetVmiLocationCollection(new GetVmiLocationCollectionParameter(parameter.VmiLocationIds) { PageSize = parameter.VmiLocationIds.Count });
			if (getVmiLocationCollectionResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<BatchRemoveVmiLocationResult>(result, getVmiLocationCollectionResult.SubCode, getVmiLocationCollectionResult.Message);
			}

			// Only the counts are compared. With ids a, b and c and only a and c found, 2 != 3, so
			// the whole request fails with the not-found message.
			if (getVmiLocationCollectionResult.VmiLocations == null || getVmiLocationCollectionResult.VmiLocations.Count != parameter.VmiLocationIds.Count)
			{
				return this.CreateErrorServiceResult<BatchRemoveVmiLocationResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Vmi_VmiLocationNotFound);
			}

			result.VmiLocations = getVmiLocationCollectionResult.VmiLocations;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("RemoveVmiLocations")]
	public sealed class RemoveVmiLocations : HandlerBase<BatchRemoveVmiLocationParameter, BatchRemoveVmiLocationResult>
	{
		public override int Order
		{
			get { return 700; }
		}

		public override BatchRemoveVmiLocationResult Execute(IUnitOfWork unitOfWork, BatchRemoveVmiLocationParameter parameter, BatchRemoveVmiLocationResult result)
		{
			// This guards against reaching the step without result.VmiLocations filled. An empty
			// list passes the check and archives nothing.
			if (result.VmiLocations == null)
			{
				return this.CreateErrorServiceResult<BatchRemoveVmiLocationResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Vmi_VmiLocationNotFound);
			}

			// Every loaded location is archived in turn, and no save is done in this handler.
			foreach (var vmiLocation in result.VmiLocations)
			{
				vmiLocation.Archive();
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
