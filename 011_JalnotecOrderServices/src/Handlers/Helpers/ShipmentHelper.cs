/*
 * Builds a ShipmentDto from a Shipment entity using the injected mapper. It then gives each
 * package DTO the shipment's date and a tracking URL computed from the matching entity package.
 */
using System.Linq;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Dtos;
using Jalnotec.Order.Services.Handlers.Interfaces;

namespace Jalnotec.Order.Services.Handlers.Helpers
{
	public class ShipmentHelper : IShipmentHelper
	{
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;
		protected readonly IShipmentPackageUtilities ShipmentPackageUtilities;

		public ShipmentHelper(IObjectToObjectMapper objectToObjectMapper, IShipmentPackageUtilities shipmentPackageUtilities)
		{
			this.ObjectToObjectMapper = objectToObjectMapper;
			this.ShipmentPackageUtilities = shipmentPackageUtilities;
		}

		public virtual ShipmentDto MapShipmentToShipmentDto(Shipment shipment)
		{
			var shipmentDto = this.ObjectToObjectMapper.Map<Shipment, ShipmentDto>(shipment);

			foreach (var shipmentPackageDto in shipmentDto.ShipmentPackages)
			{
				shipmentPackageDto.ShipmentDate = shipmentDto.ShipmentDate;
				// Packages are matched by Id. SingleOrDefault throws if two entity packages share
				// an Id, and a DTO with no match keeps the TrackingUrl it was mapped with.
				var shipmentPackage = shipment.ShipmentPackages.SingleOrDefault(o => o.Id == shipmentPackageDto.Id);
				if (shipmentPackage != null)
				{
					shipmentPackageDto.TrackingUrl = ShipmentPackageUtilities.TrackingUrl(shipmentPackage);
				}
			}

			return shipmentDto;
		}
	}
}
