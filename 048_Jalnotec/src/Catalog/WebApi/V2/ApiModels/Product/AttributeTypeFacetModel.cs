/*
 * Copies a search attribute-type facet DTO into an API shape, converting each nested value facet
 * to its own model.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Plugins.Search.Dtos;

    public class AttributeTypeFacetModel
    {
        /// <summary>
        /// Leaves every property at its default, for callers that set properties directly.
        /// </summary>
        public AttributeTypeFacetModel()
        {
        }

        public AttributeTypeFacetModel(AttributeTypeFacetDto attributeTypeFacetDto)
        {
            this.AttributeTypeId = attributeTypeFacetDto.AttributeTypeId;
            this.Name = attributeTypeFacetDto.Name;
            this.NameDisplay = attributeTypeFacetDto.NameDisplay;
            this.SortOrder = attributeTypeFacetDto.SortOrder;
            // ToArray copies the mapped values at construction time. A null AttributeValueFacets
            // makes Select throw ArgumentNullException.
            this.AttributeValueFacets = attributeTypeFacetDto.AttributeValueFacets.Select(o => new AttributeValueFacetModel(o)).ToArray();
        }

        public Guid AttributeTypeId { get; set; }

        public string Name { get; set; }

        public string NameDisplay { get; set; }

        public int SortOrder { get; set; }

        public ICollection<AttributeValueFacetModel> AttributeValueFacets { get; set; }
    }
}
