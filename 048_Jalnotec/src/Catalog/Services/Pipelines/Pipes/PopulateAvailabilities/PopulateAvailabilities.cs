/*
 * Builds one availability entry per requested product, keyed by product id. Each entry holds a
 * base availability under Guid.Empty plus one per unit of measure. An if/else chain decides, in
 * order: no message when inventory is never shown; a sign-in message when the product settings
 * hide inventory; no message for inactive or configurable products; the product's own translated
 * message; and no message for untracked products that are not discontinued. Otherwise it computes
 * a stock message from the available quantity against the low-stock threshold. Message templates
 * are read from the current message provider once per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using IUnitOfWork = Jalnotec.Core.Interfaces.Data.IUnitOfWork;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateAvailabilities
{
    public sealed class PopulateAvailabilities : IPipe<PopulateAvailabilitiesParameter, PopulateAvailabilitiesResult>
    {
        /// <summary>
        /// Lazy, so the translation service is resolved only when some product has a custom
        /// availability message.
        /// </summary>
        private readonly System.Lazy<IEntityTranslationService> entityTranslationService;

        private readonly IProductUtilities productUtilities;

        /// <summary>
        /// ShowInventoryAvailability set to Never here overrides every other branch in Execute.
        /// </summary>
        private readonly InventorySettings inventorySettings;

        public PopulateAvailabilities(
                    System.Lazy<IEntityTranslationService> entityTranslationService,
        IProductUtilities productUtilities,
            InventorySettings inventorySettings)
        {
            this.entityTranslationService = entityTranslationService;
            this.productUtilities = productUtilities;
            this.inventorySettings = inventorySettings;
        }

        public int Order => 100;

        public PopulateAvailabilitiesResult Execute(IUnitOfWork unitOfWork, PopulateAvailabilitiesParameter parameter, PopulateAvailabilitiesResult result)
        {
            // Templates are captured once here rather than read again for every product and unit
            // of measure.
            AvailabilityMessages availabilityMessages = new AvailabilityMessages(MessageProvider.Current);
            string inventorySignInForAvailability = MessageProvider.Current.Inventory_SignInForAvailability;
            // Checked first. When the site never shows inventory, each product gets NoMessage
            // whatever its state.
            bool neverShowInventory = this.inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.Never;
            foreach (ProductAvailabilityParameterDto availabilityParameterDto in parameter.ProductAvailabilityParameterDtos)
            {
                Product product = availabilityParameterDto.Product;
                if (neverShowInventory)
                {
                    // Each product is added by its id, so the ids in
                    // ProductAvailabilityParameterDtos are expected to be unique.
                    result.PopulateAvailabilitiesDtos.Add(product.Id, this.CreatePopulateAvailabilitiesDto(product, AvailabilityMessageType.NoMessage));
                }
                else if (!parameter.GetProductSettingsResult.ShowInventoryAvailability)
                {
                    // When product settings hide inventory, every product is reported Available
                    // with the sign-in text in place of any quantity.
                    result.PopulateAvailabilitiesDtos.Add(product.Id, this.CreatePopulateAvailabilitiesDto(product, AvailabilityMessageType.Available, inventorySignInForAvailability));
                }
                else if (!this.productUtilities.IsActive(product))
                {
                    // Inactive products get no message, and no stock is calculated for them.
                    result.PopulateAvailabilitiesDtos.Add(product.Id, this.CreatePopulateAvailabilitiesDto(product, AvailabilityMessageType.NoMessage));
                }
                else if (this.productUtilities.CanConfigure(product, parameter.GetProductSettingsResult.CanAddToCart))
                {
                    // Products that CanConfigure accepts, given whether add-to-cart is allowed,
                    // get no message, and their stock is not calculated.
                    result.PopulateAvailabilitiesDtos.Add(product.Id, this.CreatePopulateAvailabilitiesDto(product, AvailabilityMessageType.NoMessage));
                }
                else if (product.CustomAvailabilityMessage.IsNotBlank())
                {
                    // A custom message on the product takes precedence over computed stock. It is
                    // reported as Available in the current language, whatever the quantity.
                    result.PopulateAvailabilitiesDtos.Add(product.Id, this.CreatePopulateAvailabilitiesDto(product, AvailabilityMessageType.Available, this.entityTranslationService.Value.TranslateProperty<Product>(product, (o => o.CustomAvailabilityMessage))));
                }
                else if (!this.productUtilities.GetConfiguredTrackInventory(product, availabilityParameterDto.GetProductAvailabilityParameter?.Configuration, availabilityParameterDto.GetProductAvailabilityParameter?.OrderLine) && !product.IsDiscontinued)
                {
                    // A missing GetProductAvailabilityParameter passes null configuration and
                    // order line to the tracking check. Discontinued products skip this branch and
                    // reach the stock calculation even when inventory is not tracked.
                    result.PopulateAvailabilitiesDtos.Add(product.Id, this.CreatePopulateAvailabilitiesDto(product, AvailabilityMessageType.NoMessage));
                }
                else
                {
                    // The threshold is in base units and is reused unchanged for every unit of
                    // measure below.
                    decimal lowStockQty = this.productUtilities.GetLowStockQty(parameter.SiteContext, parameter.GetProductSettingsResult.LowStockQuantity, product);
                    PopulateAvailabilitiesDto availabilitiesDto = new PopulateAvailabilitiesDto()
                    {
                        ProductId = product.Id,
                        AvailabilityDto = CalculateAvailabilityDto(parameter.SiteContext, availabilityParameterDto.AvailableQty, lowStockQty, availabilityMessages)
                    };
                    // The base entry under Guid.Empty is the same object as AvailabilityDto,
                    // matching the placeholder key used by CreatePopulateAvailabilitiesDto.
                    availabilitiesDto.UnitOfMeasureAvailabilityDtos.Add(Guid.Empty, availabilitiesDto.AvailabilityDto);
                    // Units with zero or negative quantity per base unit are skipped, which avoids
                    // dividing by zero, so they get no entry in this path.
                    foreach (var productUnitOfMeasure in product.ProductUnitOfMeasures.Where(o => o.QtyPerBaseUnitOfMeasure > 0M))
                    {
                        // Converts base-unit stock to this unit. For example, 25 base units at 12
                        // per case gives about 2.083 cases, shown floored as 2. Because the
                        // threshold is not converted, with lowStockQty 5 the base entry (25 > 5)
                        // is Available while the case entry (2.083 ≤ 5) is LowStock.
                        decimal availableQty = availabilityParameterDto.AvailableQty / productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                        availabilitiesDto.UnitOfMeasureAvailabilityDtos.Add(productUnitOfMeasure.Id, CalculateAvailabilityDto(parameter.SiteContext, availableQty, lowStockQty, availabilityMessages));
                    }
                    result.PopulateAvailabilitiesDtos.Add(product.Id, availabilitiesDto);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds an entry that carries one fixed message. A separate AvailabilityDto with the same
        /// type and text is created for the base entry, for the Guid.Empty placeholder and for each
        /// of the product's units. Unlike the computed path, units with a zero quantity per base
        /// unit are included. ToDictionary throws if two items left after Union share an Id.
        /// </summary>
        private PopulateAvailabilitiesDto CreatePopulateAvailabilitiesDto(
          Product product,
          AvailabilityMessageType messageType,
          string message = null)
        {
            PopulateAvailabilitiesDto availabilitiesDto = new PopulateAvailabilitiesDto()
            {
                ProductId = product.Id,
                AvailabilityDto = new AvailabilityDto()
                {
                    MessageType = messageType,
                    Message = message
                }
            };
            var placeholderUnits = new List<ProductUnitOfMeasure>()
            {
                new ProductUnitOfMeasure() { Id = Guid.Empty },
            };
            availabilitiesDto.UnitOfMeasureAvailabilityDtos = placeholderUnits.Union(product.ProductUnitOfMeasures).Select(o => new
            {
                o.Id,
                AvailabilityDto = new AvailabilityDto()
                {
                    MessageType = messageType,
                    Message = message
                }
            }).ToDictionary(o => o.Id, o => o.AvailabilityDto);
            return availabilitiesDto;
        }

        /// <summary>
        /// Classifies a quantity against the threshold. Above it is Available, above zero up to and
        /// including it is LowStock, and anything else is OutOfStock. For example, with threshold
        /// 10: 10.5 is Available and shown as 10, 10 is LowStock, and 0 is OutOfStock. Under pickup
        /// fulfillment, the pickup-template variant is used and the pickup warehouse description is
        /// passed as an extra format argument.
        /// </summary>
        private AvailabilityDto CalculateAvailabilityDto(
          ISiteContext siteContext,
          decimal availableQty,
          decimal lowStockQty,
          AvailabilityMessages availabilityMessages)
        {
            if (availableQty > lowStockQty)
            {
                if (WarehouseUtilities.FulfillmentMethodIsPickup(siteContext))
                    return new AvailabilityDto()
                    {
                        MessageType = AvailabilityMessageType.Available,
                        Message = string.Format(availabilityMessages.AvailableStockPickUp, Math.Floor(availableQty), siteContext.PickUpWarehouseDto.Description)
                    };
                return new AvailabilityDto()
                {
                    MessageType = AvailabilityMessageType.Available,
                    Message = string.Format(availabilityMessages.AvailableStock, Math.Floor(availableQty))
                };
            }
            // Reached only when the quantity does not exceed the threshold. The > 0 test sends
            // zero stock to OutOfStock rather than LowStock.
            if (availableQty > 0M && availableQty <= lowStockQty)
            {
                if (WarehouseUtilities.FulfillmentMethodIsPickup(siteContext))
                    return new AvailabilityDto()
                    {
                        MessageType = AvailabilityMessageType.LowStock,
                        Message = string.Format(availabilityMessages.LowStockPickUp, Math.Floor(availableQty), siteContext.PickUpWarehouseDto.Description)
                    };
                return new AvailabilityDto()
                {
                    MessageType = AvailabilityMessageType.LowStock,
                    Message = string.Format(availabilityMessages.LowStock, Math.Floor(availableQty))
                };
            }
            // Reached when the quantity is neither above the threshold nor above zero.
            if (WarehouseUtilities.FulfillmentMethodIsPickup(siteContext))
                return new AvailabilityDto()
                {
                    MessageType = AvailabilityMessageType.OutOfStock,
                    Message = string.Format(availabilityMessages.OutOfStockPickUp, siteContext.PickUpWarehouseDto.Description)
                };
            return new AvailabilityDto()
            {
                MessageType = AvailabilityMessageType.OutOfStock,
                Message = availabilityMessages.OutOfStock
            };
        }

        /// <summary>
        /// Holds the six inventory message templates read from the provider in the constructor.
        /// Execute builds one per call and shares it across all products and units.
        /// </summary>
        private class AvailabilityMessages
        {
            public AvailabilityMessages(MessageProvider messageProvider)
            {
                this.AvailableStockPickUp = messageProvider.Inventory_AvailableStockPickUp;
                this.AvailableStock = messageProvider.Inventory_AvailableStock;
                this.LowStockPickUp = messageProvider.Inventory_LowStockPickUp;
                this.LowStock = messageProvider.Inventory_LowStock;
                this.OutOfStockPickUp = messageProvider.Inventory_OutofStockPickUp;
                this.OutOfStock = messageProvider.Inventory_OutofStock;
            }


            public string AvailableStockPickUp { get; }


            public string AvailableStock { get; }


            public string LowStockPickUp { get; }


            public string LowStock { get; }


            public string OutOfStockPickUp { get; }


            public string OutOfStock { get; }
        }
    }
}
