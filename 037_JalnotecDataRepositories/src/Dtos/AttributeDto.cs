/*
 * Holds one attribute value for one product in a single flat record, combining the product id, the
 * attribute type's id, name, label and display flags, and the value's id, text and ordering.
 */
using System;

namespace Jalnotec.Data.Repositories.Dtos
{
    public class AttributeDto
    {
        public Guid ProductId { get; set; }

        public Guid AttributeTypeId { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public bool IsFilter { get; set; }

        public bool IsComparable { get; set; }

        public bool IsSearchable { get; set; }

        public bool IncludeOnProduct { get; set; }

        public Guid AttributeValueId { get; set; }

        public string Value { get; set; }

        public int SortOrder { get; set; }

        /// <summary>
        /// Unlike SortOrder, this ordering is nullable, so a record may carry no type-level sort
        /// position.
        /// </summary>
        public int? AttributeTypeSortOrder { get; set; }
    }
}
