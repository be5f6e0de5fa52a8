/*
 * On submit, lowers on-hand inventory for each cart line whose product tracks inventory, skipping
 * quote-required products unless the cart status is "QuoteProposed". Lines are visited by index
 * from last to first. The quantity is converted to the product's base unit and, when negative
 * stock is not allowed, capped at the current on-hand quantity.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;

    [DependencyName("UpdateCartSubmitProcessInventoryHandler")]
    public class UpdateCartSubmitProcessInventoryHandler : HandlerBase<Parameters.UpdateCartParameter, Results.UpdateCartResult>
    {
        protected readonly Lazy<IProductUtilities> ProductUtilities;
        protected readonly Lazy<IInventoryProvider> InventoryProvider;
        protected readonly InventorySettings InventorySettings;

        public override int Order
        {
            get
            {
                return 1150;
            }
        }

        public UpdateCartSubmitProcessInventoryHandler(Lazy<IProductUtilities> productUtilities, Lazy<IInventoryProvider> inventoryProvider,  InventorySettings inventorySettings)
        {
            this.ProductUtilities = productUtilities;
            this.InventoryProvider = inventoryProvider;
            this.InventorySettings = inventorySettings;
        }

        public override Results.UpdateCartResult Execute(IUnitOfWork unitOfWork, Parameters.UpdateCartParameter parameter, Results.UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            CustomerOrder customerOrder = result.GetCartResult.Cart;
            for (int i = customerOrder.OrderLines.Count - 1; i >= 0; i--)
            {
                OrderLine orderLine = customerOrder.OrderLines.ElementAt(i);
                // A quote-required product reduces stock only once the cart is a proposed quote;
                // all other products reduce it on every submit.
                if (!this.ProductUtilities.Value.IsQuoteRequired(orderLine.Product) || customerOrder.Status == "QuoteProposed")
                {
                    this.ProcessInventory(orderLine);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual void ProcessInventory(OrderLine orderLine)
        {
            if (!orderLine.Product.TrackInventory)
            {
                return;
            }

            decimal quantityToDecrement = this.GetQuantityToDecrement(orderLine);
            if (quantityToDecrement <= 0)
            {
                return;
            }

            this.InventoryProvider.Value.DecrementQtyOnHand(quantityToDecrement, orderLine.Product.Id);
        }

        /// <summary>
        /// Converts the ordered quantity to base units, e.g. 3 of "CS" with QtyPerBaseUnitOfMeasure
        /// 12 gives 36, and leaves it unconverted if the ordered unit isn't among the product's
        /// units. With negative stock disallowed, 36 against 20 on hand becomes 20, and a result of
        /// zero or less returns 0 so ProcessInventory skips the decrement.
        /// </summary>
        protected virtual decimal GetQuantityToDecrement(OrderLine orderLine)
        {
            decimal result = orderLine.QtyOrdered;
            if (!orderLine.Product.UnitOfMeasure.EqualsIgnoreCase(orderLine.UnitOfMeasure))
            {
                ProductUnitOfMeasure orderedProductUnitOfMeasure = orderLine.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.Equals(orderLine.UnitOfMeasure, StringComparison.OrdinalIgnoreCase));
                if (orderedProductUnitOfMeasure != null)
                {
                    result *= orderedProductUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                }
            }

            if (!this.InventorySettings.AllowNegativeQtyOnHand)
            {
                decimal qtyOnHand = this.InventoryProvider.Value.GetQtyOnHand(orderLine.Product);

                if (qtyOnHand < result)
                {
                    result = qtyOnHand;
                }
            }

            if (result <= 0)
            {
                return 0;
            }

            return result;
        }
    }
}
