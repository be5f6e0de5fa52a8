/*
 * Carries one attribute value to the v2 API. The parameterless constructor leaves every property
 * at its default, and the DTO constructor copies five fields straight across without changing any.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Catalog.Services.Dtos;

    /// <summary>
    /// One value of an attribute type, copied from its DTO.
    /// </summary>
    public class AttributeValueModel
    {
        public AttributeValueModel()
        {
        }

        /// <summary>
        /// There is no null check, so a null attributeValue throws NullReferenceException on the
        /// first assignment.
        /// </summary>
        public AttributeValueModel(AttributeValueDto attributeValue)
        {
            this.Id = attributeValue.Id;
            this.Value = attributeValue.Value;
            this.ValueDisplay = attributeValue.ValueDisplay;
            this.SortOrder = attributeValue.SortOrder;
            this.IsActive = attributeValue.IsActive;
        }

        public Guid Id { get; set; }

        public string Value { get; set; }

        public string ValueDisplay { get; set; }

        public int SortOrder { get; set; }

        public bool IsActive { get; set; }
    }
}
