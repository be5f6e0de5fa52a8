/*
 * Holds one name/value attribute for a product, with an optional parent id that may be null.
 */
using System;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class ProductAttributeValueDto
    {
        public Guid ProductId { get; set; }

        public Guid? ParentId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
