/*
 * Copies a catalog attribute-type DTO into an API model, including its filter, compare, search and
 * product-display flags. Each attribute value is converted by AttributeValueModel.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;

    public class AttributeTypeModel
    {
        /// <summary>
        /// Leaves every property at its default so callers can fill them directly.
        /// </summary>
        public AttributeTypeModel()
        {
        }

        public AttributeTypeModel(AttributeTypeDto attributeType)
        {
            this.Id = attributeType.Id;
            this.Name = attributeType.Name;
            this.Label = attributeType.Label;
            this.IsFilter = attributeType.IsFilter;
            this.IsComparable = attributeType.IsComparable;
            this.IsSearchable = attributeType.IsSearchable;
            this.IncludeOnProduct = attributeType.IncludeOnProduct;
            this.SortOrder = attributeType.SortOrder;
            // Values are materialized with ToArray at construction, in the DTO's order. A null
            // AttributeValues makes Select throw ArgumentNullException.
            this.AttributeValues = attributeType.AttributeValues.Select(o => new AttributeValueModel(o)).ToArray();
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public bool IsFilter { get; set; }

        public bool IsComparable { get; set; }

        public bool IsSearchable { get; set; }

        public bool IncludeOnProduct { get; set; }

        public int SortOrder { get; set; }

        public ICollection<AttributeValueModel> AttributeValues { get; set; }
    }
}
