/*
 * Protobuf record of a warehouse's name, description and on-hand quantity, with members numbered 1
 * to 3.
 */
using ProtoBuf;

namespace Jalnotec.Core.Plugins.Inventory
{
    [ProtoContract]
    public class WarehouseQtyOnHandDto
    {
        [ProtoMember(1)]
        public string Name { get; set; }

        [ProtoMember(2)]
        public string Description { get; set; }

        [ProtoMember(3)]
        public decimal QtyOnHand { get; set; }
    }
}
