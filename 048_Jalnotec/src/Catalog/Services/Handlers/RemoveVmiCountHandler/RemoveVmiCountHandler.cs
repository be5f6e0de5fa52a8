/*
 * Two handlers open the remove-count chain. ValidateContext ends the chain with SubCode.Unchanged
 * when the VMI setting is off. GetVmiBin loads the bin named by parameter.VmiBinId and stores it
 * on result.VmiBin. Each passes the same unitOfWork, parameter and result object on through
 * NextHandler, so result is state shared along the chain. A handler that returns an error result
 * instead of calling NextHandler ends the chain there.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiCountHandler
{
	[DependencyName("ValidateContext")]
	public sealed class ValidateContext : HandlerBase<RemoveVmiCountParameter, RemoveVmiCountResult>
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

		public override RemoveVmiCountResult Execute(IUnitOfWork unitOfWork, RemoveVmiCountParameter parameter, RemoveVmiCountResult result)
		{
			// The Order value of 500 places this check ahead of the bin lookup at 600, so no
			// lookup is made while VMI is disabled.
			if (!this._settings.EnableVmi)
			{
				return this.CreateErrorServiceResult<RemoveVmiCountResult>(result, SubCode.Unchanged, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetVmiBin")]
	public sealed class GetVmiBin : HandlerBase<RemoveVmiCountParameter, RemoveVmiCountResult>
	{
		private IVmiBinService vmiBinService;
		public GetVmiBin(IVmiBinService vmiBinService)
		{
			this.vmiBinService = vmiBinService;
		}

		public override int Order
		{
			get { return 600; }
		}

		public override RemoveVmiCountResult Execute(IUnitOfWork unitOfWork, RemoveVmiCountParameter parameter, RemoveVmiCountResult result)
		{
			var getVmiBinResult = vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
			if (getVmiBinResult.ResultCode != ResultCode.Success)
			{
				// The service's own SubCode and Message are copied through, so the caller sees the
				// lookup failure as the bin service reported it.
				return this.CreateErrorServiceResult<RemoveVmiCountResult>(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
			}

			result.VmiBin = getVmiBinResult.VmiBin;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
