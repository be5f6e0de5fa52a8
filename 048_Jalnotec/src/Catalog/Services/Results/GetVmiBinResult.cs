/*
 * Holds one VMI bin with its product DTO and the ERP and web order numbers of its last order, as
 * strings.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiBinResult : ResultBase
    {
        public VmiBin VmiBin { get; set; }

        public ProductDto ProductDto { get; set; }

        public string LastOrderErpOrderNumber { get; set; }

        public string LastOrderWebOrderNumber { get; set; }
    }
}
