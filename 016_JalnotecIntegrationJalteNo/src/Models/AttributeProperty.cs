/*
 * Holds one attribute read from JSON, with its property mappings and values, plus one next-page
 * link per collection for when the service returns that collection in pages.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class AttributeProperty
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        [System.Obsolete("This property is no longer returned from PIM. Use the PropertyValues collection instead.")]
        public ICollection<string> StringValueBag { get; set; }

        public ICollection<PropertyMapping> PropertyMappings { get; set; }

        public ICollection<PropertyValue> PropertyValues { get; set; }

        /// <summary>
        /// Bound to the OData paging annotation for propertyMappings; it stays null when the
        /// payload carries no such link.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "propertyMappings@odata.nextLink")]
        public string PropertyMappingsNextLink { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "propertyValues@odata.nextLink")]
        public string PropertyValuesNextLink { get; set; }
    }
}
