/*
 * Result for GetFrequentlyPurchasedProducts; the ERP number list starts empty, so an unfilled
 * result reads as no products.
 */
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class GetFrequentlyPurchasedProductsResult : PipeResultBase
    {
        public List<string> ProductErpNumbers { get; set; } = new List<string>();
    }
}
