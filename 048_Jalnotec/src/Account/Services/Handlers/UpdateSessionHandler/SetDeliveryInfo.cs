/*
 * Applies the fulfillment method and pick-up warehouse from the request to the session context.
 * Either value may come alone. The method is stored first, and then the warehouse is looked up by
 * id. The cart-update flag is raised only for methods that ShouldUpdateCart accepts.
 */
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
	[DependencyName("SetDeliveryInfo")]
	public sealed class SetDeliveryInfo : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
	{
		private readonly TaxesSettings taxesSettings;

		private readonly ISiteContextService siteContextService;

		public SetDeliveryInfo(ISiteContextServiceFactory siteContextServiceFactory, TaxesSettings taxesSettings)
		{
			this.taxesSettings = taxesSettings;
			this.siteContextService = siteContextServiceFactory.GetSiteContextService();
		}

		public override int Order => 1350;

		public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
		{
			// With neither value supplied the handler does nothing.
			if (parameter.FulfillmentMethod.IsBlank() && !parameter.PickUpWarehouseId.HasValue)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			if (parameter.FulfillmentMethod.IsNotBlank())
			{
				this.siteContextService.SetFulfillmentMethod(parameter.FulfillmentMethod);
				result.FulfillmentMethodWasUpdated = true;
				if (this.ShouldUpdateCart(parameter))
				{
					result.UpdateCart = true;
				}
			}

			// The fulfillment method is already stored in the session by this point, so a missing
			// warehouse returns a NotFound error after that change has been made.
			if (parameter.PickUpWarehouseId.HasValue)
			{
				var warehouse = unitOfWork.GetTypedRepository<IWarehouseRepository>().GetTable().FirstOrDefault(o => o.Id == parameter.PickUpWarehouseId);
				if (warehouse == null)
				{
					return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Warehouse"));
				}

				this.siteContextService.SetPickUpWarehouse(warehouse.Id);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}

		/// <summary>
		/// Ship always calls for a cart update, while PickUp calls for one only when VAT is enabled
		/// in the tax settings. Matching ignores case, so "pickup" with VAT off sets
		/// FulfillmentMethodWasUpdated but leaves UpdateCart as it was. Any other method is stored
		/// but never raises the flag.
		/// </summary>
		private bool ShouldUpdateCart(UpdateSessionParameter parameter)
		{
			return parameter.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.Ship.ToString()) ||
				(parameter.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()) && this.taxesSettings.IsVatEnabled());
		}
	}
}
