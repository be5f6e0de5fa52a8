/*
 * When the inventory service setting is exactly "RealTime", asks the real-time inventory service
 * for inventory on every product of the requisition order that the result already holds, then
 * passes control to the next handler. With any other setting it forwards the call untouched. In
 * both cases the next handler receives the same unit of work, parameter and result objects. The
 * service's return value is not read here, and this handler never ends the chain early.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;
using Jalnotec.RealTimeInventory.Services;
using Jalnotec.RealTimeInventory.Services.Parameters;
using System;
using System.Linq;

namespace Jalnotec.RealTimeInventory.Handlers
{
    [DependencyName("GetRequisitionRealTimeInventory")]
    public sealed class GetRequisitionRealTimeInventory : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        private readonly InventorySettings _inventorySettings;
        private readonly Lazy<IRealTimeInventoryService> _realTimeInventoryService;

        public GetRequisitionRealTimeInventory(
            InventorySettings inventorySettings,
            Lazy<IRealTimeInventoryService> realTimeInventoryService)
        {
            _inventorySettings = inventorySettings;
            _realTimeInventoryService = realTimeInventoryService;
        }

        /// <summary>
        /// Places this handler in the chain of requisition-collection handlers.
        /// </summary>
        public override int Order => 550;

        public override GetRequisitionCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetRequisitionCollectionParameter parameter,
            GetRequisitionCollectionResult result)
        {
            // Ordinal, case-sensitive comparison: a setting of "realtime" or "Realtime" takes the
            // pass-through branch.
            if (this._inventorySettings.InventoryService != "RealTime")
            {
                return (GetRequisitionCollectionResult)this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Both lists are projected from the same order lines in the same order, so index i of
            // ProductIds matches index i of Products. A product on two lines appears twice in each
            // list.
            this._realTimeInventoryService.Value.GetInventory(new GetRealTimeInventoryParameter()
            {
                GetInventoryParameter = new GetInventoryParameter()
                {
                    ProductIds = result.RequisitionOrder.OrderLines.Select(o => o.ProductId).ToList(),
                    Products = result.RequisitionOrder.OrderLines.Select(o => o.Product).ToList()
                }
            });
            // Reached only in the real-time branch, after the inventory call has returned.
            return (GetRequisitionCollectionResult)this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
