/*
 * Wraps the product DTO returned for a single product request.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetProductResult : ResultBase
    {
        public ProductDto ProductDto { get; set; }
    }
}
