/*
 * Reports that no object of a given type and id exists. The message reads, for a Product, "Product
 * {id} was not found." Both values are also kept as properties and written during serialization.
 */
namespace Jalnotec.Core.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class NotFoundException : Exception
    {
        public NotFoundException(Type requestedObjectType, Guid requestedId)
            : base($"{requestedObjectType.Name} {requestedId} was not found.")
        {
            this.RequestedObjectType = requestedObjectType;
            this.RequestedId = requestedId;
        }

        /// <summary>
        /// Adds both values before the base data so serialized exceptions carry them.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("RequestedObjectType", this.RequestedObjectType);
            info.AddValue("RequestedId", this.RequestedId);
            base.GetObjectData(info, context);
        }

        public Type RequestedObjectType { get; set; }

        public Guid RequestedId { get; set; }
    }
}
