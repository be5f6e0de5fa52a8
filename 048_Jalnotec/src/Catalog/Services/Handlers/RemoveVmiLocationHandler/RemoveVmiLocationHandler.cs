/*
 * Archiving a single VMI location runs as a chain of handlers that share one result object.
 * ValidateContext rejects the request when VMI is disabled. GetVmiLocation loads the location by
 * parameter.VmiLocationId into result.VmiLocation, and RemoveVmiLocation archives that entity. The
 * Order values 500, 600 and 700 set this sequence, and the last step depends on the
 * result.VmiLocation that the lookup writes.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiLocationHandler
{
	[DependencyName("ValidateContext")]
	public sealed class ValidateContext : HandlerBase<RemoveVmiLocationParameter, RemoveVmiLocationResult>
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

		public override RemoveVmiLocationResult Execute(IUnitOfWork unitOfWork, RemoveVmiLocationParameter parameter, RemoveVmiLocationResult result)
		{
			if (!this._settings.EnableVmi)
			{
				return this.CreateErrorServiceResult<RemoveVmiLocationResult>(result, SubCode.Unchanged, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetVmiLocation")]
	public sealed class GetVmiLocation : HandlerBase<RemoveVmiLocationParameter, RemoveVmiLocationResult>
	{
		private IVmiLocationService vmiLocationService;

		public GetVmiLocation(IVmiLocationService vmiLocationService)
		{
			this.vmiLocationService = vmiLocationService;
		}

		public override int Order
		{
			get { return 600; }
		}

		public override RemoveVmiLocationResult Execute(IUnitOfWork unitOfWork, RemoveVmiLocationParameter parameter, RemoveVmiLocationResult result)
		{
			var getVmiLocationResult = this.vmiLocationService.GetVmiLocation(new GetVmiLocationParameter(parameter.VmiLocationId));
			if (getVmiLocationResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<RemoveVmiLocationResult>(result, getVmiLocationResult.SubCode, getVmiLocationResult.Message);
			}

			// A successful service call can still return no location. That case becomes
			// InvalidArgument with the not-found message, so the removal step never receives a
			// null from this lookup.
			if (getVmiLocationResult.VmiLocation == null)
			{
				return this.CreateErrorServiceResult<RemoveVmiLocationResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Vmi_VmiLocationNotFound);
			}

			result.VmiLocation = getVmiLocationResult.VmiLocation;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("RemoveVmiLocation")]
	public sealed class RemoveVmiLocation : HandlerBase<RemoveVmiLocationParameter, RemoveVmiLocationResult>
	{
		public override int Order
		{
			get { return 700; }
		}

		public override RemoveVmiLocationResult Execute(IUnitOfWork unitOfWork, RemoveVmiLocationParameter parameter, RemoveVmiLocationResult result)
		{
			// The null check is repeated so that this step fails with the not-found message if it
			// runs without result.VmiLocation having been filled.
			if (result.VmiLocation == null)
			{
				return this.CreateErrorServiceResult<RemoveVmiLocationResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Vmi_VmiLocationNotFound);
			}

			// The location is archived on the entity instead of being deleted through a
			// repository, unlike the note removal, which calls Delete. This handler does no save
			// of its own.
			result.VmiLocation.Archive();
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
