/*
 * Result for GetTopSellerProducts: a deferred query of product Guids, a MaxResults that defaults
 * to zero, and two DTO lists that start null.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class GetTopSellerProductsResult : PipeResultBase
    {
        public IQueryable<Guid> TopSellerProductIdsQuery { get; set; }
        public int MaxResults { get; set; }
        public List<ProductDto> ProductDtosPool { get; set; }
        public List<ProductDto> TopSellerProductDtos { get; set; }
    }
}
