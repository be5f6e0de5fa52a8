/*
 * One PIM attribute with its id, name and values, as read from JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimAttribute
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Maps the OData next-link annotation that belongs to the PropertyValues list.
        /// </summary>
        [JsonProperty("propertyValues@odata.nextLink")]
        public string PropertyValuesNextLink { get; set; }

        public ICollection<PimAttributeValue> PropertyValues { get; set; } = new List<PimAttributeValue>();
    }
}
