/*
 * Holds the outcome of updating a VMI bin: the entity, its result object and a product DTO.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class UpdateVmiBinResult : ResultBase
    {
        public GetVmiBinResult GetVmiBinResult { get; set; }

        public ProductDto ProductDto { get; set; }

        public VmiBin VmiBin { get; set; }
    }
}
