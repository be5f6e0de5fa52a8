/*
 * Pipe in the quantity-on-hand pipeline that fills the result's inventories from the real-time
 * inventory service. It acts only when the inventory setting is "RealTime" and the caller asked
 * for real-time inventory. In every other case it returns the result unchanged. A failed service
 * call becomes a pipeline error carrying the service's sub code and message. A successful call
 * replaces the result's inventories with the real-time ones and clears the flag saying real-time
 * inventory is still needed.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.RealTimeInventory.Services;
using Jalnotec.RealTimeInventory.Services.Parameters;

namespace Jalnotec.RealTimeInventory.Pipes
{
    public sealed class GetRealTimeInventory : IPipe<GetQtyOnHandParameter, GetQtyOnHandResult>, IMultiInstanceDependency
    {
        private readonly InventorySettings inventorySettings;
        private readonly Lazy<IRealTimeInventoryService> realTimeInventoryService;

        public GetRealTimeInventory(
            InventorySettings inventorySettings,
            Lazy<IRealTimeInventoryService> realTimeInventoryService)
        {
            this.inventorySettings = inventorySettings;
            this.realTimeInventoryService = realTimeInventoryService;
        }

        /// <summary>
        /// Position of this pipe among the quantity-on-hand pipes.
        /// </summary>
        public int Order => 150;

        public GetQtyOnHandResult Execute(IUnitOfWork unitOfWork, GetQtyOnHandParameter parameter, GetQtyOnHandResult result)
        {
            // Both conditions are required. For example, a "RealTime" site whose caller sets
            // PerformRealTimeInventory to false skips the service call.
            if (this.inventorySettings.InventoryService != "RealTime" || !parameter.PerformRealTimeInventory)
            {
                return result;
            }
            // The caller's inventory parameter is handed to the service as it is, with nothing
            // added.
            var realTimeInventoryResult = this.realTimeInventoryService.Value.GetInventory(new GetRealTimeInventoryParameter()
            {
                GetInventoryParameter = parameter.GetInventoryParameter
            });
            // On failure, Inventories and RequiresRealTimeInventory are left as they were, and the
            // error result is built from the current result.
            if (realTimeInventoryResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<GetQtyOnHandResult>(result, realTimeInventoryResult.SubCode, realTimeInventoryResult.Message);
            }
            // The whole Inventories value is replaced, not merged with what earlier pipes set.
            result.Inventories = realTimeInventoryResult.RealTimeInventoryResults;
            result.RequiresRealTimeInventory = false;
            return result;
        }
    }
}
