/*
 * Works out stock figures for one cart line and writes them onto the GetCartLineResult that
 * CreateGetCartLineResult built, so that object must already exist on the result. Configured
 * products first yield a list of chosen section option ids, which feeds both the track-inventory
 * check and the inventory request. When back orders are allowed or stock isn't tracked, QtyLeft is
 * -1. Otherwise every cart line for the same product is summed in base units and taken from the
 * quantity on hand. GetQtyOnHand runs the single-product inventory request and also sets the
 * line's availability, quantity on hand and real-time flags.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateGetCartLineResult
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Gets the inventory - Used when getting the cart.
    /// </summary>
    public sealed class GetInventory : IPipe<CreateGetCartLineResultParameter, CreateGetCartLineResultResult>
    {
        private readonly IInventoryPipeline inventoryPipeline;
        private readonly InventorySettings inventorySettings;
        private readonly IProductUtilities productUtilities;
        /// <summary>
        /// Lazy, so the order line utilities are only resolved when a configured product needs its
        /// configuration data set.
        /// </summary>
        private readonly Lazy<IOrderLineUtilities> orderLineUtilities;

        public GetInventory(
            IInventoryPipeline inventoryPipeline,
            InventorySettings inventorySettings,
            IProductUtilities productUtilities,
            Lazy<IOrderLineUtilities> orderLineUtilities)
        {
            this.inventoryPipeline = inventoryPipeline;
            this.inventorySettings = inventorySettings;
            this.productUtilities = productUtilities;
            this.orderLineUtilities = orderLineUtilities;
        }

        /// <summary>
        /// Gets the order in which this pipe will be executed - This number determines if the pipe gets executed before or after other pipes.
        /// </summary>
        public int Order => 200;

        /// <summary>
        /// Executes <see cref="IPipe{CreateGetCartLineResultParameter, CreateGetCartLineResultResult}" />.
        /// </summary>
        /// <param name="unitOfWork">The <see cref="IUnitOfWork" />.</param>
        /// <param name="parameter">The <see cref="CreateGetCartLineResultParameter" />.</param>
        /// <param name="result">The <see cref="CreateGetCartLineResultResult" />.</param>
        /// <returns>The <see cref="CreateGetCartLineResultResult" />.</returns>
        public CreateGetCartLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetCartLineResultParameter parameter, CreateGetCartLineResultResult result)
        {
            // Stays empty for non-configured products, so GetQtyOnHand then adds no configuration
            // to the request.
            var configuration = new List<Guid>();
            if (parameter.CartLine.Product.IsConfigured)
            {
                // Stored on the result before the ShowInventoryOnCart check, so
                // MapConfigurationToSectionOptions can read it even when inventory is hidden.
                result.ConfigDataSet = this.orderLineUtilities.Value.GetConfigDataSet(parameter.CartLine);
                // A fixed configuration takes every row, while other products take only rows whose
                // Selected is true, with DBNull read as false.
                configuration = result.ConfigDataSet.Tables["SectionOption"].Rows
                    .Cast<DataRow>()
                    .Where(o => parameter.CartLine.Product.IsFixedConfiguration || Convert.ToBoolean(o["Selected"] == DBNull.Value ? false : o["Selected"]))
                    .Select(o => new Guid(o["SectionOptionId"].ToString()))
                    .ToList();
            }

            // With inventory hidden, availability becomes an empty information message and QtyLeft
            // and the insufficiency flag are not set.
            if (this.inventorySettings.ShowInventoryOnCart is false)
            {
                result.GetCartLineResult.ProductDto.Availability = CreateAvailabilityDto(AvailabilityMessageType.Information, string.Empty, false);
                return result;
            }

            // The configuration is passed so tracking can depend on the chosen options.
            var trackInventory = this.productUtilities.GetConfiguredTrackInventory(parameter.CartLine.Product, configuration, parameter.CartLine);

            // && binds tighter than ||, so this reads as (back order allowed and not discontinued)
            // or not tracked. For pickup, back order needs both settings: with AllowBackOrder true
            // and AllowBackOrderForPickup false, a tracked product falls through to the stock
            // check.
            if ((SiteContext.Current.FulfillmentMethod.Equals(FulfillmentMethod.PickUp.ToString())
                    ? this.inventorySettings.AllowBackOrder && this.inventorySettings.AllowBackOrderForPickup
                    : this.inventorySettings.AllowBackOrder) && !parameter.CartLine.Product.IsDiscontinued ||
                trackInventory is false)
            {
                // -1 marks the line as not limited by stock, and HasInsufficientInventory is left
                // untouched on this path.
                result.GetCartLineResult.QtyLeft = -1;

                // If viewing cart without adding products, InventoryPipeline.GetQtyOnHand only gets a single product, and therefore not retrieving the inventory service setting of realtime for multiple products.
                if (this.inventorySettings.InventoryService == "RealTime")
                {
                    // The returned inventory is ignored; only its effects on the product's
                    // availability and quantity on hand matter here.
                    GetQtyOnHand(parameter.CartLine, result.GetCartLineResult, configuration);
                }

                return result;
            }

            // Matches lines by ERP number, ignoring case, and includes the current line, so stock
            // is checked against everything in the cart for that product.
            var existingOrderLines = parameter.GetCartResult.Cart.OrderLines.Where(o => o.Product.ErpNumber.EqualsIgnoreCase(parameter.CartLine.Product.ErpNumber));
            var totalQtyOrdered = 0m;
            foreach (var desiredOrderLine in existingOrderLines)
            {
                var productUnitOfMeasure = desiredOrderLine.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure == desiredOrderLine.UnitOfMeasure);
                // With no matching unit of measure the product is null and the raw quantity is
                // used. For example, 2 cases of 12 add 24, and 5 units with no match add 5, giving
                // 29.
                totalQtyOrdered += productUnitOfMeasure?.QtyPerBaseUnitOfMeasure * desiredOrderLine.QtyOrdered ?? desiredOrderLine.QtyOrdered;
            }

            var productInventory = GetQtyOnHand(parameter.CartLine, result.GetCartLineResult, configuration);
            // A missing result only stops the pipe under the real-time service; otherwise on hand
            // counts as 0 below.
            if (productInventory is null && this.inventorySettings.InventoryService == "RealTime")
            {
                result.GetCartLineResult.FailedToGetRealTimeInventory = true;

                return result;
            }

            // For example, 30 on hand minus 29 ordered leaves 1, while 20 on hand leaves -9.
            result.GetCartLineResult.QtyLeft = (productInventory?.QtyOnHand ?? 0) - totalQtyOrdered;
            // Quote-required products are never flagged as short, even when QtyLeft is negative.
            result.GetCartLineResult.HasInsufficientInventory = result.GetCartLineResult.QtyLeft < 0 && parameter.ProductDto.QuoteRequired is false;

            return result;
        }

        /// <summary>
        /// Gets the qty on hand.
        /// </summary>
        /// <param name="cartLine">The cart line.</param>
        /// <param name="getCartLineResult">Thet get cart line result.</param>
        /// <param name="configuration">The configuration.</param>
        /// <returns>The <see cref="ProductInventory"/>.</returns>
        private ProductInventory GetQtyOnHand(OrderLine cartLine, GetCartLineResult getCartLineResult, List<Guid> configuration)
        {
            // Requests stock for exactly one product, passing the cart line along with it.
            var inventoryParameter = new GetQtyOnHandParameter(true)
            {
                GetInventoryParameter = new GetInventoryParameter()
                {
                    ProductIds = new List<Guid> { cartLine.Product.Id },
                    Products = new List<Product> { cartLine.Product },
                    OrderLines = new List<OrderLine> { cartLine }
                }
            };
            if (configuration.Any())
            {
                // Configurations are keyed by product id.
                inventoryParameter.GetInventoryParameter.Configurations.Add(cartLine.Product.Id, configuration);
            }

            var inventory = this.inventoryPipeline.GetQtyOnHand(inventoryParameter);
            // On error the line shows the load-failed message, is flagged as failed, and the
            // caller gets null.
            if (inventory.ResultCode == ResultCode.Error)
            {
                getCartLineResult.ProductDto.RequiresRealTimeInventory = false;
                getCartLineResult.ProductDto.Availability = CreateAvailabilityDto(AvailabilityMessageType.Error, MessageProvider.Current.RealTimeInventory_InventoryLoadFailed, false);
                getCartLineResult.FailedToGetRealTimeInventory = true;
                return null;
            }

            var productInventory = inventory.Inventories[cartLine.Product.Id];
            getCartLineResult.ProductDto.QtyOnHand = productInventory.QtyOnHand;
            // Uses the whole-product availability first, then the entry for the cart line's unit
            // of measure (ignoring case), and otherwise keeps the availability already set.
            getCartLineResult.ProductDto.Availability = productInventory?.AvailabilityDto ?? productInventory?.InventoryAvailabilityDtos?.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(cartLine.UnitOfMeasure))?.Availability ?? getCartLineResult.ProductDto.Availability;
            getCartLineResult.ProductDto.RequiresRealTimeInventory = false;

            return productInventory;
        }

        /// <summary>
        /// Creates the availability dto.
        /// </summary>
        /// <param name="availabilityMessageType">The availability message type.</param>
        /// <param name="message">The message.</param>
        /// <param name="requiresRealTimeInventory">The requires real time inventory.</param>
        /// <returns>A <see cref="AvailabilityDto"/>.</returns>
        private static AvailabilityDto CreateAvailabilityDto(AvailabilityMessageType availabilityMessageType, string message, bool requiresRealTimeInventory) => new AvailabilityDto
        {
            MessageType = availabilityMessageType,
            Message = message,
            RequiresRealTimeInventory = requiresRealTimeInventory,
        };
    }
}
