/*
 * Paged result for a brand collection, holding the brand query, the loaded ids and brands, custom
 * properties, top sellers and the per-brand results.
 */
namespace Jalnotec.Brands.Services.Results
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetBrandCollectionResult : PagingResultBase
    {
        public IQueryable<Brand> BrandQuery { get; set; }

        public IList<Guid> BrandIds { get; set; } = new List<Guid>();

        /// <summary>
        /// Brands and CustomProperties have no initializer, so unlike the other lists they stay
        /// null until assigned.
        /// </summary>
        public IList<Brand> Brands { get; set; }

        public IList<CustomProperty> CustomProperties { get; set; }

        public IList<ProductDto> TopSellerProducts { get; set; } = new List<ProductDto>();

        public IList<GetBrandResult> GetBrandResults { get; set; } = new List<GetBrandResult>();
    }
}
