/*
 * Holds one warehouse in two forms, as its entity and as its DTO.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;

    public class GetWarehouseResult : ResultBase
    {
        public WarehouseDto WarehouseDto { get; set; }

        public Warehouse Warehouse { get; set; }
    }
}
