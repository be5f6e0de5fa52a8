/*
 * Carries one selectable option of a configuration section, with its ids, order, price, quantity
 * and flags; ProductId is nullable, so an option need not name a product.
 */
using System;

namespace Jalnotec.Catalog.Services.Dtos
{
    /// <summary>
    /// One option of a configured product's section.
    /// </summary>
    public class ConfigSectionOptionDto
    {
        public string SectionName { get; set; }

        public Guid SectionOptionId { get; set; }

        public int SortOrder { get; set; }

        public bool UserProductPrice { get; set; }

        public decimal Price { get; set; }

        public bool Selected { get; set; }

        public Guid? ProductId { get; set; }

        public string ProductName { get; set; }

        public string Description { get; set; }

        public decimal Quantity { get; set; }

        public bool CantBuy { get; set; }
    }
}
