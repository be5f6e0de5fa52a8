/*
 * Serializable availability text paired with a value saying which kind of message it carries.
 */
using System.Runtime.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [DataContract]
    public class AvailabilityDto
    {
        [DataMember]
        public AvailabilityMessageType MessageType;

        [DataMember]
        public string Message;
    }

    public enum AvailabilityMessageType
    {
        /// <summary>
        /// First member, so it is the value when none is set.
        /// </summary>
        NoMessage,
        Available,
        OutOfStock,
        LowStock
    }
}
