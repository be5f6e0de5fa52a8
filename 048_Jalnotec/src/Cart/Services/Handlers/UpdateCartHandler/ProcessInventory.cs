/*
 * When a cart update sets the status to "Submitted", this handler lowers on-hand inventory for
 * each qualifying order line and for the tracked products chosen in that line's kit sections.
 * Execute filters the lines and calls ProcessOrderLineInventory for each one that passes. That
 * method gets the line's own quantity from GetQuantityToDecrement, which converts it to the
 * product's base unit of measure and may cap it at the quantity on hand. DecrementQuantity then
 * sets cache entries and sends the decrement through the inventory pipeline. Every path through
 * Execute ends by handing control to NextHandler.
 */
namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName("ProcessInventory")]
    public sealed class ProcessInventory : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<IProductUtilities> productUtilities;
        private readonly Lazy<IInventoryPipeline> inventoryPipeline;
        private readonly Lazy<IOrderLineUtilities> orderLineUtilities;
        private readonly InventorySettings inventorySettings;
        private readonly ISystemSettingProvider systemSettingProvider;
        private readonly ICacheManager cacheManager;
        /// <summary>
        /// Read once in the constructor, so it keeps the value the setting had then; a zero or
        /// negative duration stops DecrementQuantity from adding cache entries.
        /// </summary>
        private readonly TimeSpan inventoryCacheDuration;

        public override int Order
        {
            get 
            { 
                return 2400;
            }
        }

        public ProcessInventory(Lazy<IProductUtilities> productUtilities, Lazy<IInventoryPipeline> inventoryPipeline, Lazy<IOrderLineUtilities> orderLineUtilities, InventorySettings inventorySettings, ISystemSettingProvider systemSettingProvider, ICacheManager cacheManager)
        {
            this.productUtilities = productUtilities;
            this.inventoryPipeline = inventoryPipeline;
            this.orderLineUtilities = orderLineUtilities;
            this.inventorySettings = inventorySettings;
            this.systemSettingProvider = systemSettingProvider;
            this.cacheManager = cacheManager;

            // When the setting has no value, the default of 15 gives a TimeSpan of 15 minutes.
            inventoryCacheDuration = TimeSpan.FromMinutes(systemSettingProvider.GetValue("RealTimeInventory_CacheLifetimeMinutes", 15));
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // For any other status, inventory is left untouched and the chain simply continues.
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customerOrder = result.GetCartResult.Cart;

            // We need to decrement the inventory on every order line separately, because each could possibly have a different UOM.
            // We also need to iterate backwards through the line, just in case the inventory system used decides to remove the
            // orderline when we decrement the inventory.
            for (var index = customerOrder.OrderLines.Count - 1; index >= 0; index--)
            {
                var orderLine = customerOrder.OrderLines.ElementAt(index);

                // Configured products go on even when they don't track inventory themselves,
                // because their kit components may still need decrementing.
                if (!orderLine.Product.TrackInventory && !orderLine.Product.IsConfigured)
                {
                    continue;
                }

                var isQuoteRequired = productUtilities.Value.IsQuoteRequired(orderLine.Product);
                // Lines whose product requires a quote are only decremented once the order status
                // is "QuoteProposed".
                if (isQuoteRequired && customerOrder.Status != "QuoteProposed")
                {
                    continue;
                }

                ProcessOrderLineInventory(unitOfWork, orderLine);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal void ProcessOrderLineInventory(IUnitOfWork unitOfWork, OrderLine orderLine)
        {
            // A configured product is never decremented itself; only its tracked kit components
            // are.
            if (!orderLine.Product.IsConfigured)
            {
                var quantityToDecrement = GetQuantityToDecrement(orderLine);

                DecrementQuantity(orderLine.Product.Id, quantityToDecrement);
            }

            // The kit option lookup runs for every line passed in, configured or not, using the
            // section option ids returned for that line.
            var sectionOptionsIds = orderLineUtilities.Value.GetSectionOptions(orderLine);
            var kitComponents = unitOfWork.GetRepository<ProductKitSectionOption>().GetTable()
                .Where(o => sectionOptionsIds.Contains(o.Id))
                .Include(o => o.Product);

            foreach (var productKitSectionOption in kitComponents)
            {
                if (productKitSectionOption.Product == null || !productKitSectionOption.Product.TrackInventory)
                {
                    continue;
                }

                // This checks the parent line's product, not the option's, so every option of a
                // line gets the same result here.
                var isQuoteRequired = productUtilities.Value.IsQuoteRequired(orderLine.Product);
                if (isQuoteRequired && orderLine.CustomerOrder.Status != "QuoteProposed")
                {
                    continue;
                }

                // For example, an option quantity of 2 on a line ordering 3 decrements 6 units of
                // the component; this amount is not converted by unit of measure or capped by
                // quantity on hand.
                DecrementQuantity(productKitSectionOption.Product.Id, productKitSectionOption.Quantity * orderLine.QtyOrdered);
            }
        }

        internal decimal GetQuantityToDecrement(OrderLine orderLine)
        {
            // The starting value is in the line's own unit of measure.
            var quantityToDecrement = orderLine.QtyOrdered;

            // if the ordered quantity of the orderline is in a different unit of measure than the product is tracked in...
            if (!orderLine.Product.UnitOfMeasure.EqualsIgnoreCase(orderLine.UnitOfMeasure))
            {
                // ...load the correct product unit of measure
                var unitOfMeasureConversion = orderLine.Product.ProductUnitOfMeasures
                    .FirstOrDefault(o => o.UnitOfMeasure.Equals(orderLine.UnitOfMeasure, StringComparison.OrdinalIgnoreCase));

                // When no matching unit of measure is found, the quantity stays in the line's unit
                // and is not converted.
                if (unitOfMeasureConversion != null)
                {
                    // adjust the quantity to deduct by the qty the unit of measure converts to
                    quantityToDecrement = quantityToDecrement * unitOfMeasureConversion.QtyPerBaseUnitOfMeasure;
                }
            }

            // Capping happens only when negative on-hand quantities are disallowed and the service
            // is not "RealTime". For example, 2 cases converting to 24 units against 10 on hand
            // gives 10.
            if (!inventorySettings.AllowNegativeQtyOnHand && inventorySettings.InventoryService != "RealTime")
            {
                var getQtyOnHandParameter = new GetQtyOnHandParameter(false)
                {
                    GetInventoryParameter = new GetInventoryParameter
                    {
                        ProductIds = new List<Guid>
                        {
                            orderLine.Product.Id
                        },
                        Products = new List<Product>
                        {
                            orderLine.Product
                        }
                    }
                };

                var getQtyOnHandResult = inventoryPipeline.Value.GetQtyOnHand(getQtyOnHandParameter);
                // A null inventory entry counts as 0 on hand, which caps the decrement to nothing.
                var quantityAvailable = getQtyOnHandResult.Inventories[orderLine.Product.Id]?.QtyOnHand ?? 0.0M;

                if (quantityAvailable < quantityToDecrement)
                {
                    quantityToDecrement = quantityAvailable;
                }
            }

            // Any result below zero, such as a negative quantity on hand, is clamped to 0.
            return quantityToDecrement > 0.0M ? quantityToDecrement : 0.0M;
        }

        private void DecrementQuantity(Guid productId, decimal quantityToDecrement)
        {
            // A zero quantity adds no cache entries and makes no pipeline call.
            if (quantityToDecrement <= 0.0M)
            {
                return;
            }

            if (inventoryCacheDuration > TimeSpan.Zero)
            {
                // Entries are written for both the true and false key variants of the product id,
                // and each one expires after the configured duration.
                cacheManager.Add($"DecrementQuantity_{productId}_{true}", true, inventoryCacheDuration);
                cacheManager.Add($"DecrementQuantity_{productId}_{false}", true, inventoryCacheDuration);
            }

            var decrementQtyOnHandParameter = new DecrementQtyOnHandParameter
            {
                DecrementInventoryParameter = new DecrementInventoryParameter
                {
                    QtyToDecrement = quantityToDecrement,
                    ProductId = productId
                }
            };

            // The pipeline carries out the actual stock change, one product per call.
            inventoryPipeline.Value.DecrementQtyOnHand(decrementQtyOnHandParameter);
        }
    }
}
