/*
 * Result for GetAlsoPurchasedProducts; the DTO list starts null, so readers must check it before
 * iterating.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class GetAlsoPurchasedProductsResult : PipeResultBase
    {
        public List<ProductDto> AlsoPurchasedProducts { get; set; }
    }
}
