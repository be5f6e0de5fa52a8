using System;
using System.Runtime.Serialization;

using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Dtos
{
    /// <summary>
    /// Warehouse stock messages are sent as availability data, so a warehouse carries a message
    /// type and text along with its own name and description.
    /// </summary>
    [DataContract]
    [Serializable]
    public class WarehouseDto : AvailabilityDto, IPropertiesDictionary
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Description property of the Warehouse.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Dictionary to use to get additional properties not set by a template.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<string, string> Properties { get; set; } = new System.Collections.Generic.Dictionary<string, string>();
    }
}
