/*
 * Works out the availability message shown for one product; the class is marked obsolete in favour
 * of PopulateAvailabilities. Checks run in a fixed order, and the first one that matches sets
 * AvailabilityDto and returns. The order is: hidden availability, inactive product, configurable
 * product, custom message, untracked inventory, then stock level against a low-stock threshold.
 * Stock messages come from MessageProvider and name the pickup warehouse when the site's
 * fulfillment method is pickup. The configurable check may call back into the catalog pipeline,
 * and its answer is written onto the parameter.
 */
using System;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetAvailability
{
    [Obsolete("Use PopulateAvailabilities(PopulateAvailabilitiesParameter) instead.")]
    public sealed class GetAvailability : IPipe<GetAvailabilityParameter, GetAvailabilityResult>, IDependency
    {
        /// <summary>
        /// Lazy holds off resolving the catalog pipeline and the translation service until a branch
        /// actually uses them.
        /// </summary>
        private readonly Lazy<ICatalogPipeline> catalogPipeline;
        private readonly Lazy<IEntityTranslationService> entityTranslationService;
        private readonly IProductUtilities productUtilities;
        private readonly InventorySettings inventorySettings;


        public GetAvailability(
            Lazy<ICatalogPipeline> catalogPipeline,
            Lazy<IEntityTranslationService> entityTranslationService,
            IProductUtilities productUtilities,
            InventorySettings inventorySettings)
        {
            this.catalogPipeline = catalogPipeline;
            this.entityTranslationService = entityTranslationService;
            this.productUtilities = productUtilities;
            this.inventorySettings = inventorySettings;
        }


        public int Order => 100;


        public GetAvailabilityResult Execute(IUnitOfWork unitOfWork, GetAvailabilityParameter parameter, GetAvailabilityResult result)
        {
            var siteContext = SiteContext.Current;
            // When product settings hide availability, a visitor with neither a signed-in nor a
            // remembered profile gets a sign-in prompt under the Secure display setting. Everyone
            // else gets no message.
            if (!parameter.GetProductSettingsResult.ShowInventoryAvailability)
            {
                if (inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.Secure && siteContext.UserProfileDto == null)
                {
                    if (siteContext.RememberedUserProfileDto == null)
                    {
                        result.AvailabilityDto = new AvailabilityDto
                        {
                            MessageType = AvailabilityMessageType.Available,
                            Message = MessageProvider.Current.Inventory_SignInForAvailability
                        };
                        return result;
                    }
                }
                result.AvailabilityDto = new AvailabilityDto { MessageType = AvailabilityMessageType.NoMessage };
                return result;
            }
            if (!productUtilities.IsActive(parameter.Product))
            {
                result.AvailabilityDto = new AvailabilityDto { MessageType = AvailabilityMessageType.NoMessage };
                return result;
            }
            // CanConfigure is computed only when the caller did not supply it, and the answer is
            // stored on the parameter so later reads reuse it. A failed check copies its result
            // into this one and stops.
            if (!parameter.CanConfigure.HasValue)
            {
                var canConfigureResult = catalogPipeline.Value.CanConfigure(new CanConfigureParameter(parameter.Product, parameter.GetProductSettingsResult));
                if (canConfigureResult.ResultCode != ResultCode.Success)
                    return PipelineHelper.CopyResult(result, canConfigureResult);
                parameter.CanConfigure = canConfigureResult.CanConfigure;
            }
            if (parameter.CanConfigure.Value)
            {
                result.AvailabilityDto = new AvailabilityDto { MessageType = AvailabilityMessageType.NoMessage };
                return result;
            }
            // A custom availability message takes priority over stock figures and is shown
            // translated.
            if (!parameter.Product.CustomAvailabilityMessage.IsBlank())
            {
                result.AvailabilityDto = new AvailabilityDto
                {
                    MessageType = AvailabilityMessageType.Available,
                    Message = entityTranslationService.Value.TranslateProperty(parameter.Product, p => p.CustomAvailabilityMessage)
                };
                return result;
            }
            // A product whose inventory is not tracked and that is not discontinued shows no stock
            // message. A discontinued product goes on to the quantity checks even when its
            // inventory is not tracked.
            if (!productUtilities.GetConfiguredTrackInventory(parameter.Product, parameter.GetProductAvailabilityParameter?.Configuration, parameter.GetProductAvailabilityParameter?.OrderLine) && !parameter.Product.IsDiscontinued)
            {
                if (parameter.Product.CustomAvailabilityMessage.IsBlank())
                {
                    result.AvailabilityDto = new AvailabilityDto { MessageType = AvailabilityMessageType.NoMessage };
                    return result;
                }
                result.AvailabilityDto = new AvailabilityDto
                {
                    MessageType = AvailabilityMessageType.Available,
                    Message = entityTranslationService.Value.TranslateProperty(parameter.Product, p => p.CustomAvailabilityMessage)
                };
                return result;
            }
            // The low-stock threshold comes from productUtilities, given the settings'
            // LowStockQuantity and the product.
            var lowStockQty = productUtilities.GetLowStockQty(siteContext, parameter.GetProductSettingsResult.LowStockQuantity, parameter.Product);
            // A quantity above the threshold shows as in stock, with the quantity rounded down: a
            // threshold of 5 and 12.7 available gives 12.
            if (parameter.AvailableQty > lowStockQty)
            {
                result.AvailabilityDto = WarehouseUtilities.FulfillmentMethodIsPickup(siteContext) ?
                    new AvailabilityDto { MessageType = AvailabilityMessageType.Available, Message = string.Format(MessageProvider.Current.Inventory_AvailableStockPickUp, Math.Floor(parameter.AvailableQty), siteContext.PickUpWarehouseDto.Description) } :
                    new AvailabilityDto { MessageType = AvailabilityMessageType.Available, Message = string.Format(MessageProvider.Current.Inventory_AvailableStock, Math.Floor(parameter.AvailableQty)) };
                return result;
            }
            // A positive quantity up to and including the threshold shows as low stock: a
            // threshold of 5 and 3.9 available gives 3, and exactly 5 is still low stock.
            if (parameter.AvailableQty > 0M && parameter.AvailableQty <= lowStockQty)
            {
                result.AvailabilityDto = WarehouseUtilities.FulfillmentMethodIsPickup(siteContext) ?
                    new AvailabilityDto { MessageType = AvailabilityMessageType.LowStock, Message = string.Format(MessageProvider.Current.Inventory_LowStockPickUp, Math.Floor(parameter.AvailableQty), siteContext.PickUpWarehouseDto.Description) } :
                    new AvailabilityDto { MessageType = AvailabilityMessageType.LowStock, Message = string.Format(MessageProvider.Current.Inventory_LowStock, Math.Floor(parameter.AvailableQty)) };
                return result;
            }
            // This is reached only when the quantity is neither above the threshold nor positive,
            // so it shows out of stock with no number.
            result.AvailabilityDto = WarehouseUtilities.FulfillmentMethodIsPickup(siteContext) ?
                new AvailabilityDto { MessageType = AvailabilityMessageType.OutOfStock, Message = string.Format(MessageProvider.Current.Inventory_OutofStockPickUp, siteContext.PickUpWarehouseDto.Description) } :
                new AvailabilityDto { MessageType = AvailabilityMessageType.OutOfStock, Message = MessageProvider.Current.Inventory_OutofStock };
            return result;
        }
    }
}
