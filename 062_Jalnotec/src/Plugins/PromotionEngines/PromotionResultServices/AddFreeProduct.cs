/*
 * Promotion result that adds a free line of a configured product and quantity to the cart.
 * ApplyPromotionResult checks the Amount and Product parameters. It skips the gift when stock is
 * short and back orders are not allowed, or when the product is restricted for the current
 * customer context. Otherwise it adds the line through the cart pipeline, zero-priced and linked
 * to this promotion result. ProductDiscount values that line at its regular price, and
 * ClearPromotionResult removes every line linked to this result.
 */
namespace Jalnotec.Plugins.PromotionEngines.PromotionResultServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;

    [DependencyName("AddFreeProduct")]
    public class AddFreeProduct : PromotionResultServiceBase
    {
        protected readonly ICartPipeline CartPipeline;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly InventorySettings InventorySettings;
        protected readonly Lazy<IInventoryPipeline> InventoryPipeline;
        protected readonly IProductUtilities ProductUtilities;
        public override string DisplayName => "Add Free Product";

        /// <summary>
        /// Amount gives the quantity and ProductId the product; the ProductId key also makes
        /// PromotionEngine apply this service before order-level results of the same rank.
        /// </summary>
        public override Dictionary<string, PromotionResultParameter> ParameterDescriptions => new Dictionary<string, PromotionResultParameter>
        {
            {
                "Amount", new PromotionResultParameter
                {
                    Label = "Quantity Ordered",
                    ValueType = "number"
                }
            },
            {
                "ProductId", new PromotionResultParameter
                {
                    Label = "Product",
                    LookupObject = "Product"
                }
            }
        };

        public AddFreeProduct(ICartPipeline cartPipeline, IOrderLineUtilities orderLineUtilities, IPromotionAmountProvider promotionProvider, IPricingPipeline pricingPipeline, InventorySettings inventorySettings, Lazy<IInventoryPipeline> inventoryPipeline, IProductUtilities productUtilities)
          : base(pricingPipeline, promotionProvider)
        {
            this.CartPipeline = cartPipeline;
            this.OrderLineUtilities = orderLineUtilities;
            this.InventorySettings = inventorySettings;
            this.InventoryPipeline = inventoryPipeline;
            this.ProductUtilities = productUtilities;
        }

        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            // Counts only lines created by this result whose id equals the record's OrderLineId,
            // so a record without an OrderLineId yields zero. Each line adds its rounded regular
            // price times quantity; 2 units at 5.00 give 10.00.
            return customerOrderPromotion.CustomerOrder.OrderLines.Where(o =>
            {
                Guid? id1 = o.PromotionResult?.Id;
                Guid id2 = this.PromotionResult.Id;
                if (id1.HasValue && id1.GetValueOrDefault() == id2)
                {
                    id2 = o.Id;
                    Guid? orderLineId = customerOrderPromotion.OrderLineId;
                    return orderLineId.HasValue && id2 == orderLineId.GetValueOrDefault();
                }

                return false;
            }).Sum(orderLine => NumberHelper.RoundCurrency(orderLine.QtyOrdered * orderLine.UnitRegularPrice));
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // Amount must be present and above zero, and the product must be set; each failure
            // throws instead of skipping the promotion.
            if (!this.PromotionResult.Amount.HasValue)
            {
                throw new ArgumentNullException("Amount");
            }

            if (this.PromotionResult.Amount.Value <= 0M)
            {
                throw new ArgumentOutOfRangeException("Amount");
            }

            if (this.PromotionResult.Product == null)
            {
                throw new ArgumentNullException("Product");
            }

            if (this.PromotionResult.Product.TrackInventory)
            {
                // For pick-up fulfilment back orders need both settings; otherwise the general
                // setting alone decides.
                bool allowBackOrder = SiteContext.Current.FulfillmentMethod.Equals(FulfillmentMethod.PickUp.ToString()) ? this.InventorySettings.AllowBackOrder && this.InventorySettings.AllowBackOrderForPickup : this.InventorySettings.AllowBackOrder;
                // Stock is checked only for tracked products, and then only when back orders are
                // off or the product is discontinued; a discontinued product is checked even with
                // back orders allowed.
                if (!allowBackOrder || this.PromotionResult.Product.IsDiscontinued)
                {
                    GetQtyOnHandParameter qtyOnHandParameter = new GetQtyOnHandParameter(true)
                    {
                        GetInventoryParameter = new GetInventoryParameter()
                        {
                            ProductIds = new List<Guid>()
                            {
                                this.PromotionResult.Product.Id
                            },
                            Products = new List<Product>()
                            {
                                this.PromotionResult.Product
                            }
                        }
                    };

                    GetQtyOnHandResult qtyOnHandResult = this.InventoryPipeline.Value.GetQtyOnHand(qtyOnHandParameter);
                    // A null inventory entry counts as zero on hand. The gift is skipped unless
                    // the full amount is available; an amount of 3 with 2 on hand adds nothing.
                    decimal qtyOnHand = qtyOnHandResult.Inventories[this.PromotionResult.Product.Id]?.QtyOnHand ?? 0M;

                    if (!(qtyOnHand >= this.PromotionResult.Amount.Value))
                    {
                        return;
                    }
                }
            }

            // Any restriction on the product for the current bill-to, ship-to or user skips the
            // gift without an error.
            if (this.ProductUtilities.GetRestrictedProductIds(new List<Product>() { PromotionResult.Product }, SiteContext.Current.BillTo, SiteContext.Current.ShipTo, SiteContext.Current.UserProfileDto).Any())
            {
                return;
            }

            // The quantity ordered is the promotion's Amount.
            OrderLine orderLine = new OrderLine()
            {
                UnitOfMeasure = this.PromotionResult.Product.UnitOfMeasure,
                Id = Guid.NewGuid(),
                QtyOrdered = this.PromotionResult.Amount.Value
            };

            this.OrderLineUtilities.SetProduct(orderLine, this.PromotionResult.Product);
            // The add result is passed to VerifyResults before the line is marked as a promotion
            // item.
            PipelineHelper.VerifyResults(this.CartPipeline.AddCartLine(new AddCartLineParameter()
            {
                Cart = customerOrder,
                CartLine = orderLine
            }));

            // Linking the line to this result is what lets ProductDiscount and
            // ClearPromotionResult find it. The zero net price and the list-price regular price
            // are set after the line has been added.
            orderLine.PromotionResult = this.PromotionResult;
            orderLine.IsPromotionItem = true;
            orderLine.UnitNetPrice = 0M;
            orderLine.UnitRegularPrice = this.PromotionResult.Product.BasicListPrice;

            CustomerOrderPromotion customerOrderPromotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.PromotionId == PromotionResult.PromotionId);

            // An existing record for this promotion has its amount reset to zero before
            // AddOrUpdateCustomerOrderPromotion records the new line.
            if (customerOrderPromotion != null)
            {
                customerOrderPromotion.Amount = 0;
            }

            this.AddOrUpdateCustomerOrderPromotion(customerOrder, null, orderLine, this.PromotionResult);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            // The matching lines are copied with ToList, because removing them through the
            // pipeline changes OrderLines, which would otherwise still be under enumeration.
            foreach (OrderLine cartLine in customerOrder.OrderLines.Where(o =>
                     {
                         Guid? id1 = o.PromotionResult?.Id;
                         Guid id2 = this.PromotionResult.Id;
                         return id1.HasValue && id1.GetValueOrDefault() == id2;
                     }).ToList())
            {
                // Each removal result is passed to VerifyResults.
                PipelineHelper.VerifyResults(this.CartPipeline.RemoveCartLine(new RemoveCartLineParameter()
                {
                    Cart = customerOrder,
                    CartLine = cartLine
                }));
            }
        }
    }
}
