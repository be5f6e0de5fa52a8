/*
 * Holds a paged brand listing: a brand query, the matching ids and entities, their custom
 * properties, top seller products and the built brand results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Results
{
    public class GetBrandCollectionResult : PagingResultBase
    {
        public IQueryable<Brand> BrandQuery { get; set; }

        public IList<Guid> BrandIds { get; set; } = new List<Guid>();

        /// <summary>
        /// Unlike the other lists, Brands and CustomProperties start as null.
        /// </summary>
        public IList<Brand> Brands { get; set; }

        public IList<CustomProperty> CustomProperties { get; set; }

        public IList<ProductDto> TopSellerProducts { get; set; } = new List<ProductDto>();

        public IList<GetBrandResult> GetBrandResults { get; set; } = new List<GetBrandResult>();
    }
}
