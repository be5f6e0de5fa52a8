/*
 * Result for CreateProductRssFeedVariant, holding a single feed variant that starts null.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CreateProductRssFeedVariantResult : PipeResultBase
    {
        public ProductRssFeedVariant ProductRssFeedVariant { get; set; }
    }
}
