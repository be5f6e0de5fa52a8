/*
 * Copies one section option from its service DTO: id, optional product id, name, description,
 * price, a selection flag, sort order, quantity and a cant-buy flag. Values pass through
 * unchanged, and no ordering by SortOrder happens here.
 */
using System;
using Jalnotec.Catalog.Services.V2.Dtos.Product;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class SectionOptionModel
    {
        public SectionOptionModel()
        {
        }

        public SectionOptionModel(SectionOptionDto sectionOptionDto)
        {
            Id = sectionOptionDto.Id;
            ProductId = sectionOptionDto.ProductId;
            Name = sectionOptionDto.Name;
            Description = sectionOptionDto.Description;
            Price = sectionOptionDto.Price;
            Selected = sectionOptionDto.Selected;
            SortOrder = sectionOptionDto.SortOrder;
            Quantity = sectionOptionDto.Quantity;
            CantBuy = sectionOptionDto.CantBuy;
        }

        public Guid Id { get; set; }

        /// <summary>
        /// Nullable, so an option may carry no product id; null passes through unchanged.
        /// </summary>
        public Guid? ProductId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public bool Selected { get; set; }

        public int SortOrder { get; set; }

        /// <summary>
        /// A decimal, so fractional quantities such as 0.5 are kept as given.
        /// </summary>
        public decimal Quantity { get; set; }

        public bool CantBuy { get; set; }
    }
}
