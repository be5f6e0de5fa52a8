/*
 * Protobuf-serializable warehouse entry that extends an availability result with a name, a
 * description, a quantity and a string property bag; Properties starts as an empty dictionary, so
 * it is non-null until a caller replaces it.
 */
using System.Collections.Generic;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using ProtoBuf;

namespace Jalnotec.Catalog.Services.Dtos
{
    [ProtoContract]
    public class WarehouseDto : AvailabilityDto, IPropertiesDictionary
    {
        public WarehouseDto()
        {
        }

        /// <summary>
        /// Copies only the message type and message from the given availability result; every other
        /// member keeps its default value.
        /// </summary>
        public WarehouseDto(AvailabilityDto availabilityDto)
        {
            this.MessageType = availabilityDto.MessageType;
            this.Message = availabilityDto.Message;
        }

        [ProtoMember(1)]
        public string Name { get; set; }

        [ProtoMember(2)]
        public string Description { get; set; }

        [ProtoMember(3)]
        public decimal Qty { get; set; }

        [ProtoMember(4)]
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }
}
