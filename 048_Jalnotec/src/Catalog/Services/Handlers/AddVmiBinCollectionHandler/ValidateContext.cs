/*
 * Stops the collection request with a Conflict result when VMI is turned off in the order
 * management settings; otherwise it passes control on unchanged. Its Order of 500 sits below the
 * 600 to 900 used by the location, product, bin, count and result handlers. If the chain runs in
 * ascending Order, this check rejects the request before any lookup or write.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinCollectionHandler
{
	/// <summary>
	/// Handles validating the context of the service.
	/// </summary>
	[DependencyName("ValidateContext")]
	public sealed class ValidateContext : HandlerBase<AddVmiBinCollectionParameter, AddVmiBinCollectionResult>
	{
		protected readonly OrderManagementGeneralSettings OrderManagementSettings;

		public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
		{
			this.OrderManagementSettings = orderManagementSettings;
		}

		public override int Order => 500;

		public override AddVmiBinCollectionResult Execute(
			IUnitOfWork unitOfWork,
			AddVmiBinCollectionParameter parameter,
			AddVmiBinCollectionResult result)
		{
			if (!this.OrderManagementSettings.EnableVmi)
			{
				return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.Conflict, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
