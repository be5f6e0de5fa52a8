/*
 * Holds the outcome of a related-products lookup: the product DTOs, sort options and chosen sort,
 * and two id lists, all related ids found and the visible ones.
 */
namespace Jalnotec.Catalog.Services.V2.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;

    public class GetRelatedProductCollectionResult : PagingResultBase
    {
        public ICollection<ProductDto> ProductDtos = new List<ProductDto>();

        public ICollection<SortOrderDto> SortOptions { get; set; }

        public string SortOrder { get; set; }

        public IList<Guid> AllRelatedProductIds { get; set; } = new List<Guid>();

        public IList<Guid> VisibleRelatedProductIds { get; set; } = new List<Guid>();
    }
}
