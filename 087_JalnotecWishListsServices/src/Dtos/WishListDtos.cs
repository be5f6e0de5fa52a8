/*
 * Plain data shapes for wish lists: one line (id, product, unit, optional quantity) and one list
 * (id, name, product DTOs).
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;

namespace Jalnotec.WishLists.Services.Dtos
{
    public class WishListLineDto
    {
        public Guid WishListLineId { get; set; }

        public Guid ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal? Qty { get; set; }
    }

    public class WishListDto
    {
        public Guid WishListId { get; set; }

        public string Name { get; set; }

        public ICollection<ProductDto> Products { get; set; }
    }
}
