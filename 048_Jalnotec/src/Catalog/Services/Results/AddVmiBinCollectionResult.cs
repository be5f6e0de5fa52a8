/*
 * Holds the outcome of adding several VMI bins: bin entities, per-bin result objects, a location
 * and product DTOs. Both bin collections start empty, while ProductDtos starts null.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddVmiBinCollectionResult : ResultBase
    {
        public ICollection<VmiBin> VmiBins { get; set; } = new List<VmiBin>();

        public ICollection<GetVmiBinResult> GetVmiBinResults { get; set; } = new List<GetVmiBinResult>();

        public VmiLocation VmiLocation { get; set; }

        public ICollection<ProductDto> ProductDtos { get; set; }
    }
}
