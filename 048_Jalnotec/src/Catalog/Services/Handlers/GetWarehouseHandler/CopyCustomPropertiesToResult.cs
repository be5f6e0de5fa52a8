/*
 * When the parameter asks for custom properties, copies them from the loaded warehouse entity onto
 * the single-warehouse result. Its order of 600 is higher than that of GetWarehouse (500), which
 * sets result.Warehouse; otherwise it just calls the next handler.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Catalog.Services.Handlers.GetWarehouseHandler
{
    [DependencyName(nameof(CopyCustomPropertiesToResult))]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetWarehouseParameter, GetWarehouseResult>
    {
        public override int Order => 600;

        public override GetWarehouseResult Execute(IUnitOfWork unitOfWork, GetWarehouseParameter parameter, GetWarehouseResult result)
        {
            if (parameter.GetCustomProperties)
            {
                // Copies from the entity placed on the result, not from the DTO.
                HandlerBase.CopyCustomPropertiesToResult(result.Warehouse, result, null);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
