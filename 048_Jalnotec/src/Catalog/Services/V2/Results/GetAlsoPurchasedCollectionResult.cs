/*
 * Holds the outcome of an also-purchased lookup: the product DTOs, sort options and the chosen
 * sort, and two id lists, every also-purchased id found and the visible ones.
 */
namespace Jalnotec.Catalog.Services.V2.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;

    public class GetAlsoPurchasedCollectionResult : PagingResultBase
    {
        public ICollection<ProductDto> ProductDtos = new List<ProductDto>();

        public ICollection<SortOrderDto> SortOptions { get; set; }

        public string SortOrder { get; set; }

        public IList<Guid> AllAlsoPurchasedProductIds { get; set; } = new List<Guid>();

        public IList<Guid> VisibleAlsoPurchasedProductIds { get; set; } = new List<Guid>();
    }
}
