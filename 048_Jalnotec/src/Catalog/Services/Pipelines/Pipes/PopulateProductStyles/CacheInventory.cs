/*
 * Looks up the on-hand quantities of a parent product's styled children in one warehouse and
 * stores them in the per-request cache under "ChildInventory", leaving the result itself
 * unchanged. It runs only when the inventory service setting is "Generic" (ignoring case); for any
 * other value the result passes straight through.
 */
using System;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class CacheInventory : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private InventorySettings _inventorySettings;

        public CacheInventory(InventorySettings inventorySettings)
        {
            this._inventorySettings = inventorySettings;
        }

        public int Order => 500;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (!this._inventorySettings.InventoryService.EqualsIgnoreCase("Generic"))
            {
                return result;
            }

            Guid parentProductId = parameter.ParentProductDto.Id;
            bool isPickup = parameter.SiteContext.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString());
            // Pickup orders read stock from the pickup warehouse, and every other fulfillment
            // method uses the site's warehouse.
            Guid warehouseId = isPickup ? parameter.SiteContext.PickUpWarehouseDto.Id : parameter.SiteContext.WarehouseDto.Id;

            IProductWarehouseRepository warehouseRepo = unitOfWork.GetTypedRepository<IProductWarehouseRepository>();

            // Alternate inventory is requested only when the parameter asks for it and the order
            // is not pickup, so IncludeAlternateInventory true with a pickup order sends false.
            var childInventory = warehouseRepo.GetQtyOnHand(warehouseId, parentProductId, result.RestrictedStyledChildrenIds, parameter.IncludeAlternateInventory && !isPickup);
            parameter.PerRequestCacheManager.Add("ChildInventory", childInventory);
            return result;
        }
    }
}
