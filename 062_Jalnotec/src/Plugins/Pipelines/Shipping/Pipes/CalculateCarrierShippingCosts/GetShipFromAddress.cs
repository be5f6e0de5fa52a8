using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Core.SystemSetting.Groups.Shipping;

namespace Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateCarrierShippingCosts
{
	/// <summary>
	/// Sets the address the packages ship from, which RateShipment (300) hands to the rating
	/// service: the order's warehouse when the shipping setting says so and the order has one,
	/// else an empty address, as the tax engine does for its origin.
	/// </summary>
	public sealed class GetShipFromAddress : IPipe<CalculateCarrierShippingCostsParameter, CalculateCarrierShippingCostsResult>, IMultiInstanceDependency
	{
		private readonly ShippingGeneralSettings shippingGeneralSettings;

		public GetShipFromAddress(ShippingGeneralSettings shippingGeneralSettings)
		{
			this.shippingGeneralSettings = shippingGeneralSettings;
		}

		public int Order => 100;

		public CalculateCarrierShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateCarrierShippingCostsParameter parameter, CalculateCarrierShippingCostsResult result)
		{
			var warehouse = parameter.CustomerOrder.DefaultWarehouse;
			if (!this.shippingGeneralSettings.UseOrderWarehouseForOriginAddress || warehouse == null)
			{
				result.ShipFromAddress = new ShipFromAddress();
				return result;
			}

			result.ShipFromAddress = new ShipFromAddress
			{
				Address1 = warehouse.Address1,
				Address2 = warehouse.Address2,
				City = warehouse.City,
				Region = warehouse.State,
				PostalCode = warehouse.PostalCode,
				Country = warehouse.Country?.IsoCode2
			};

			return result;
		}
	}
}
