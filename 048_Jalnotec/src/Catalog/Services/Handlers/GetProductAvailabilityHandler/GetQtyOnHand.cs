/*
 * Loads the requested product and asks the inventory pipeline for its quantity on hand, storing
 * both on the result for GetAvailability. This runs first in the availability pipeline, at Order
 * 500. A missing product gives DataNotFound, and an inventory failure returns that call's code and
 * message. The inventory request is narrowed to the pickup warehouse when warehouse pickup is on
 * and the current fulfilment method is pickup. For configured products, it also carries the
 * caller's configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines.Inventory;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Shipping;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetProductAvailabilityHandler
{
    [DependencyName("GetQtyOnHand")]
    public sealed class GetQtyOnHand : HandlerBase<GetProductAvailabilityParameter, GetProductAvailabilityResult>
    {
        private readonly IInventoryPipeline _inventoryPipeline;
        /// <summary>
        /// Read directly rather than lazily, so the settings are resolved when the handler is
        /// built.
        /// </summary>
        private readonly ShippingGeneralSettings _shippingGeneralSettings;

        public override int Order => 500;

        public GetQtyOnHand(IInventoryPipeline inventoryPipeline, ShippingGeneralSettings shippingGeneralSettings)
        {
            this._inventoryPipeline = inventoryPipeline;
            this._shippingGeneralSettings = shippingGeneralSettings;
        }

        public override GetProductAvailabilityResult Execute(IUnitOfWork unitOfWork, GetProductAvailabilityParameter parameter, GetProductAvailabilityResult result)
        {
            // Stored before the null check so later handlers can reuse the entity without loading
            // it again.
            result.Product = unitOfWork.GetRepository<Product>().Get(parameter.ProductId);
            if (result.Product == null)
            {
                return this.CreateErrorServiceResult<GetProductAvailabilityResult>(result, SubCode.DataNotFound, MessageProvider.Current.Product_NotFound);
            }

            // A single-product request: the id list and the entity list each hold just this
            // product.
            var getQtyOnHandParameter = new GetQtyOnHandParameter(false) {
                GetInventoryParameter = new GetInventoryParameter {
                    ProductIds = new List<Guid> { result.Product.Id },
                    Products = new List<Product> { result.Product },
                    IncludeAlternateInventory = parameter.IncludeAlternateInventory,
                },
            };

            // Both conditions must hold: the setting must be on, and the site context's fulfilment
            // method must equal the PickUp enum name.
            if (this._shippingGeneralSettings.EnableWarehousePickup && SiteContext.Current.FulfillmentMethod == FulfillmentMethod.PickUp.ToString())
            {
                // In pickup mode, alternate inventory is turned off even if the caller asked for
                // it. The lookup is limited to the pickup warehouse, whose id is null when no
                // pickup warehouse is set on the context.
                getQtyOnHandParameter.GetInventoryParameter.IncludeAlternateInventory = false;
                getQtyOnHandParameter.GetInventoryParameter.WarehouseId = SiteContext.Current.PickUpWarehouseDto?.Id;
            }

            // A configuration is added only when the product is configured and the caller sent at
            // least one entry; a null or empty configuration is ignored.
            if (result.Product.IsConfigured && parameter.Configuration?.Any() == true)
            {
                getQtyOnHandParameter.GetInventoryParameter.Configurations.Add(parameter.ProductId, parameter.Configuration);
            }

            var getQtyOnHandResult = this._inventoryPipeline.GetQtyOnHand(getQtyOnHandParameter);
            if (getQtyOnHandResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductAvailabilityResult>(result, getQtyOnHandResult.SubCode, getQtyOnHandResult.Message);
            }
            
            // A null entry for the product gives 0 through the null-conditional and ?? fallback,
            // so GetAvailability always receives a number.
            result.QtyOnHand = getQtyOnHandResult.Inventories[parameter.ProductId]?.QtyOnHand ?? 0.0M;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
