/*
 * Copies one value of a search facet into an API model: its display text, match count, sort
 * position and selection flag.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Core.Plugins.Search.Dtos;

    public class AttributeValueFacetModel
    {
        /// <summary>
        /// Leaves every property at its default so callers can fill them directly.
        /// </summary>
        public AttributeValueFacetModel()
        {
        }

        public AttributeValueFacetModel(AttributeValueFacetDto attributeValueFacetDto)
        {
            this.AttributeValueId = attributeValueFacetDto.AttributeValueId;
            this.Value = attributeValueFacetDto.Value;
            this.ValueDisplay = attributeValueFacetDto.ValueDisplay;
            this.Count = attributeValueFacetDto.Count;
            this.SortOrder = attributeValueFacetDto.SortOrder;
            // Selected is passed through, so the model reports the selection state the DTO already
            // holds.
            this.Selected = attributeValueFacetDto.Selected;
        }

        public Guid AttributeValueId { get; set; }

        public string Value { get; set; }

        public string ValueDisplay { get; set; }

        public int Count { get; set; }

        public int SortOrder { get; set; }

        public bool Selected { get; set; }
    }
}
