/*
 * Copies a product specification from its DTO without change: id, name, display name, description,
 * plain value, HTML content and sort order.
 */
using System;
using Jalnotec.Catalog.Services.V2.Dtos.Product;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class SpecificationModel
    {
        public SpecificationModel()
        {
        }

        public SpecificationModel(SpecificationDto productSpecificationDto)
        {
            Id = productSpecificationDto.Id;
            Name = productSpecificationDto.Name;
            NameDisplay = productSpecificationDto.NameDisplay;
            Description = productSpecificationDto.Description;
            HtmlContent = productSpecificationDto.HtmlContent;
            Value = productSpecificationDto.Value;
            SortOrder = productSpecificationDto.SortOrder;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string NameDisplay { get; set; }

        public string Description { get; set; }

        public string Value { get; set; }

        public string HtmlContent { get; set; }

        /// <summary>
        /// A decimal rather than an int, so a sort value such as 1.5 can place an entry between 1
        /// and 2 when callers order by it.
        /// </summary>
        public decimal SortOrder { get; set; }
    }
}
