/*
 * Protobuf contract that pairs a unit of measure with its availability; member numbers 1 and 2 set
 * the wire layout and must not change.
 */
using Jalnotec.Catalog.Services.Dtos;
using ProtoBuf;

namespace Jalnotec.Core.Plugins.Inventory
{
    [ProtoContract]
    public class InventoryAvailabilityDto
    {
        [ProtoMember(1)]
        public string UnitOfMeasure { get; set; }

        [ProtoMember(2)]
        public AvailabilityDto Availability { get; set; }
    }
}
