/*
 * Four flags for a mapped attribute: filter, comparable, included on the product, and searchable.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    public class PropertyMapping
    {
        public bool AttributeIsFilter { get; set; }

        public bool AttributeIsComparable { get; set; }

        public bool AttributeIncludeOnProduct { get; set; }

        public bool AttributeIsSearchable { get; set; }
    }
}
