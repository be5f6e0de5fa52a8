/*
 * Protobuf contract that pairs a unit of measure with a list of warehouses; the list starts empty,
 * and member numbers 1 and 2 set the wire layout.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using ProtoBuf;

namespace Jalnotec.Core.Plugins.Inventory
{
    [ProtoContract]
    public class InventoryWarehousesDto
    {
        [ProtoMember(1)]
        public string UnitOfMeasure { get; set; }

        [ProtoMember(2)]
        public List<WarehouseDto> WarehouseDtos { get; set; } = new List<WarehouseDto>();
    }
}
