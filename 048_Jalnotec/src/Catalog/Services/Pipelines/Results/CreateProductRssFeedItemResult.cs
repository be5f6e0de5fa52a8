/*
 * Result for CreateProductRssFeedItem: one feed item plus a variant list that starts null, so
 * readers must check it before iterating.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CreateProductRssFeedItemResult : PipeResultBase
    {
        public ProductRssFeedItem ProductRssFeedItem { get; set; }
        public List<ProductRssFeedVariant> Variants { get; set; }
    }
}
