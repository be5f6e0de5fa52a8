/*
 * Result for CreateProductDto, carrying the built ProductDto, a pricing unit of measure and a
 * salesperson flag.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CreateProductDtoResult : PipeResultBase
    {
        public string PricingUnitOfMeasure { get; set; }
        public ProductDto ProductDto { get; set; }
        public bool IsSalesperson { get; set; }
    }
}
