/*
 * Protobuf-serializable inventory for one product. It holds the on-hand quantity, an overall
 * availability, lists of availability, warehouse quantities and warehouses, and extra string
 * results. Every list and the dictionary start empty, while AvailabilityDto starts null.
 * ProtoMember numbers 1 to 6 define the wire format, so changing or reusing them breaks the
 * reading of data written with the old numbers.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using ProtoBuf;

namespace Jalnotec.Core.Plugins.Inventory
{
    [ProtoContract]
    public class ProductInventory
    {
        [ProtoMember(1)]
        public decimal QtyOnHand { get; set; }

        [ProtoMember(2)]
        public AvailabilityDto AvailabilityDto { get; set; }

        [ProtoMember(3)]
        public List<InventoryAvailabilityDto> InventoryAvailabilityDtos { get; set; } = new List<InventoryAvailabilityDto>();

        [ProtoMember(4)]
        public List<WarehouseQtyOnHandDto> WarehouseQtyOnHandDtos { get; set; } = new List<WarehouseQtyOnHandDto>();

        [ProtoMember(5)]
        public List<InventoryWarehousesDto> InventoryWarehousesDtos { get; set; } = new List<InventoryWarehousesDto>();

        [ProtoMember(6)]
        public Dictionary<string, string> AdditionalResults { get; set; } = new Dictionary<string, string>();
    }
}
