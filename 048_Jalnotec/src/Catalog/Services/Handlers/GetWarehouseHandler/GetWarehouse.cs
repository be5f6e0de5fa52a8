/*
 * Loads one warehouse by ID and puts both the entity and a DTO built from it on the result. A
 * missing warehouse ends the chain with NotFound. Later handlers such as
 * CopyCustomPropertiesToResult (600) rely on result.Warehouse being set here.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Catalog.Services.Handlers.GetWarehouseHandler
{
    [DependencyName(nameof(GetWarehouse))]
    public sealed class GetWarehouse : HandlerBase<GetWarehouseParameter, GetWarehouseResult>
    {
        public override int Order => 500;

        public override GetWarehouseResult Execute(IUnitOfWork unitOfWork, GetWarehouseParameter parameter, GetWarehouseResult result)
        {
            var warehouse = unitOfWork.GetRepository<Warehouse>().Get(parameter.WarehouseId);
            if (warehouse == null)
            {
                // The error message is built from the provider's Not_Found template with
                // "Warehouse" placed into it.
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Warehouse"));
            }

            result.Warehouse = warehouse;
            // The GetAlternateWarehouses flag is passed to the DTO constructor together with the
            // entity.
            result.WarehouseDto = new WarehouseDto(warehouse, parameter.GetAlternateWarehouses);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
