/*
 * Pipe in the quantity-on-hand pipeline that fills the inventory result from the real-time service
 * when both the setting and the caller ask for it. Unlike the handlers, it returns the result
 * object rather than forwarding it to a next handler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.RealTimeInventory.Services;
using Jalnotec.RealTimeInventory.Services.Parameters;
using System;

namespace Jalnotec.RealTimeInventory.Pipes
{
    public sealed class GetRealTimeInventory : IPipe<GetQtyOnHandParameter, GetQtyOnHandResult>
    {
        private readonly InventorySettings _inventorySettings;
        private readonly Lazy<IRealTimeInventoryService> _realTimeInventoryService;

        public GetRealTimeInventory(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService)
        {
            _inventorySettings = inventorySettings;
            _realTimeInventoryService = realTimeInventoryService;
        }

        public int Order => 150;

        public GetQtyOnHandResult Execute(IUnitOfWork unitOfWork, GetQtyOnHandParameter parameter, GetQtyOnHandResult result)
        {
            // If either condition fails, the result is returned as it came, so its Inventories and
            // RequiresRealTimeInventory keep whatever values they had.
            if (_inventorySettings.InventoryService != "RealTime" || !parameter.PerformRealTimeInventory)
            {
                return result;
            }

            var realTimeInventoryParameter = new GetRealTimeInventoryParameter { GetInventoryParameter = parameter.GetInventoryParameter };

            var realTimeInventoryResult = _realTimeInventoryService.Value.GetInventory(realTimeInventoryParameter);
            if (realTimeInventoryResult.ResultCode != ResultCode.Success)
            {
                // A failed lookup turns the result into an error carrying the service's sub-code
                // and message, and this pipe leaves Inventories unset.
                return PipelineHelper.CreateErrorPipelineResult(result, realTimeInventoryResult.SubCode, realTimeInventoryResult.Message);
            }

            result.Inventories = realTimeInventoryResult.RealTimeInventoryResults;
            // Cleared only after a successful lookup, marking that real-time data has been
            // supplied.
            result.RequiresRealTimeInventory = false;

            return result;
        }
    }
}
