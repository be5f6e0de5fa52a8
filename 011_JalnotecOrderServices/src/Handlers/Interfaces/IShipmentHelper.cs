/*
 * Contract for turning a Shipment entity into a ShipmentDto, registered as an IDependency.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Dtos;

namespace Jalnotec.Order.Services.Handlers.Interfaces
{
	public interface IShipmentHelper : IDependency
	{
		ShipmentDto MapShipmentToShipmentDto(Shipment shipment);
	}
}
