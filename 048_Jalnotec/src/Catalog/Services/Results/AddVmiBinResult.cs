/*
 * Holds the outcome of adding one VMI bin: the entity, its read-shaped result, a location and a
 * product DTO, all starting null.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddVmiBinResult : ResultBase
    {
        public GetVmiBinResult GetVmiBinResult { get; set; }

        public VmiBin VmiBin { get; set; }

        public VmiLocation VmiLocation { get; set; }

        public ProductDto ProductDto { get; set; }
    }
}
