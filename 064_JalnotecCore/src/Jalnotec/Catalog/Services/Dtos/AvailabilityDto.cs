/*
 * Protobuf contract carrying an availability message type, a message and a real-time inventory
 * flag as members 1 to 3.
 */
using ProtoBuf;

namespace Jalnotec.Catalog.Services.Dtos
{
    [ProtoContract]
    public class AvailabilityDto
    {
        [ProtoMember(1)]
        public AvailabilityMessageType MessageType;

        [ProtoMember(2)]
        public string Message;

        [ProtoMember(3)]
        public bool RequiresRealTimeInventory;
    }
}
