/*
 * Holds the outcome of a variant child lookup: the product DTOs, sort options and chosen sort, all
 * child ids and the visible ones, and the product data and settings results used to build them.
 */
namespace Jalnotec.Catalog.Services.V2.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Repositories.Results;

    public class GetVariantChildCollectionResult : PagingResultBase
    {
        public ICollection<ProductDto> ProductDtos = new List<ProductDto>();

        public ICollection<SortOrderDto> SortOptions { get; set; }

        public string SortOrder { get; set; }

        public IList<Guid> AllVariantChildIds { get; set; } = new List<Guid>();

        public IList<Guid> VisibleVariantChildIds { get; set; } = new List<Guid>();

        public GetProductDataResult GetProductDataResult { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }
    }
}
