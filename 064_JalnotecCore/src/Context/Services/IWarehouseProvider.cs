/*
 * Resolves the default warehouse and the pick-up warehouse as DTOs, each from its own parameter
 * object.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Core.Context.Services
{
    public interface IWarehouseProvider : IDependency
    {
        WarehouseDto GetDefaultWarehouse(GetDefaultWarehouseParameter parameter);

        WarehouseDto GetPickUpWarehouse(GetPickUpWarehouseParameter parameter);
    }
}
