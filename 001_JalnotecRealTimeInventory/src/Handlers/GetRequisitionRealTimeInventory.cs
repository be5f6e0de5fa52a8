/*
 * Runs a real-time inventory lookup for the order lines of a requisition once an earlier handler
 * has filled the requisition collection result. It reads the settings and the lazy service the
 * same way the cart base class does. It is written out in full because it derives from HandlerBase
 * directly and checks only the service name.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.RealTimeInventory.Services;
using Jalnotec.RealTimeInventory.Services.Parameters;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.RealTimeInventory.Handlers
{
    [DependencyName("GetRequisitionRealTimeInventory")]
    public sealed class GetRequisitionRealTimeInventory : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        private readonly InventorySettings _inventorySettings;
        private readonly Lazy<IRealTimeInventoryService> _realTimeInventoryService;

        public GetRequisitionRealTimeInventory(InventorySettings inventorySettings, Lazy<IRealTimeInventoryService> realTimeInventoryService)
        {
            _inventorySettings = inventorySettings;
            _realTimeInventoryService = realTimeInventoryService;
        }

        public override int Order => 550;

        public override GetRequisitionCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionCollectionParameter parameter, GetRequisitionCollectionResult result)
        {
            // There is no ShowInventoryOnCart check here, so requisitions get a lookup whenever
            // the service is "RealTime".
            if (_inventorySettings.InventoryService != "RealTime")
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var realTimeInventoryParameter = new GetRealTimeInventoryParameter
            {
                GetInventoryParameter = new GetInventoryParameter
                {
                    ProductIds = result.RequisitionOrder.OrderLines.Select(o => o.ProductId).ToList(),
                    Products = result.RequisitionOrder.OrderLines.Select(o => o.Product).ToList()
                }
            };

            _realTimeInventoryService.Value.GetInventory(realTimeInventoryParameter);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
