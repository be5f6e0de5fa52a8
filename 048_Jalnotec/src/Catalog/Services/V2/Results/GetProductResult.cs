/*
 * Returns a single product as a ProductDto, on top of what ResultBase carries.
 */
namespace Jalnotec.Catalog.Services.V2.Results
{
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Jalnotec.Core.Services;

    public class GetProductResult : ResultBase
    {
        public ProductDto ProductDto { get; set; }
    }
}
