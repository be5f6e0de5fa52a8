/*
 * Result holding a single ShipmentDto, null until the shipment handler sets it.
 */
using Jalnotec.Core.Services;
using Jalnotec.Order.Services.Dtos;

namespace Jalnotec.Order.Services.Results
{
    public class GetShipmentResult : ResultBase
    {
        public ShipmentDto Shipment { get; set; }
    }
}
