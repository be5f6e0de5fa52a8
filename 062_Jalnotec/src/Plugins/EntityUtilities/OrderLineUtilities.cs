/*
 * Works out per-line state for customer orders and carts: price totals, whether a line is visible
 * or active, whether it is taxable, its configuration data, copies of it, and whether its custom
 * properties match. The tax checks run from the order's taxability to a VAT rate or a state or
 * local rate, then to exemptions at rate, product or category level. OrderLineQualifies decides
 * each single exemption. GetIsActive gates both tax checks and, for carts, may query the inventory
 * pipeline. SetQtyOrdered flags the parent order so its promotions, shipping and tax are
 * recalculated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines.Inventory;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Dtos;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.EntityUtilities
{
    public class OrderLineUtilities : EntityUtilities<OrderLine>, IOrderLineUtilities, IDependency
    {
        /// <summary>
        /// The Lazy dependencies are resolved only when .Value is first read, so a method that
        /// never reaches such a call never builds that service.
        /// </summary>
        protected readonly Lazy<ICustomerOrderUtilities> CustomerOrderUtilities;
        protected readonly Lazy<IInventoryPipeline> InventoryPipeline;
        protected readonly InventorySettings InventorySettings;
        protected readonly Lazy<IProductUtilities> ProductUtilities;
        protected readonly TaxesSettings TaxesSettings;

        public OrderLineUtilities(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IProductUtilities> productUtilities, Lazy<IInventoryPipeline> inventoryPipeline, Lazy<ICustomerOrderUtilities> customerOrderUtilities, InventorySettings inventorySettings, TaxesSettings taxesSettings)
        : base(unitOfWorkFactory)
        {
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.InventoryPipeline = inventoryPipeline;
            this.InventorySettings = inventorySettings;
            this.ProductUtilities = productUtilities;
            this.TaxesSettings = taxesSettings;
        }

        /// <summary>
        /// Returns an empty DataSet named ConfigDataSet when the line has no product or the product
        /// is not configured. Otherwise the XML stored on the line takes precedence over the
        /// product's default data set.
        /// </summary>
        public virtual DataSet GetConfigDataSet(OrderLine orderLine)
        {
            var result = new DataSet("ConfigDataSet");
            if (orderLine.Product == null || !orderLine.Product.IsConfigured)
            {
                return result;
            }

            // Trimming makes whitespace-only XML count as empty, so the product default is used
            // instead; ConfigDataSet must be non-null here or Trim throws.
            var configDataSetXml = orderLine.ConfigDataSet.Trim();
            if (configDataSetXml.Length > 0)
            {
                result.ReadXml(new StringReader(configDataSetXml));
            }
            else
            {
                result = this.ProductUtilities.Value.GetConfigDataSet(orderLine.Product);
            }

            return result;
        }

        public virtual void SetQtyOrdered(OrderLine orderLine, decimal qtyOrdered)
        {
            // Returning when the quantity is unchanged keeps an unchanged line from flagging its
            // order for recalculation.
            if (orderLine.QtyOrdered == qtyOrdered)
            {
                return;
            }

            orderLine.QtyOrdered = qtyOrdered;
            if (orderLine.CustomerOrder == null)
            {
                return;
            }

            // A changed quantity can change promotions, shipping and tax, so the order is flagged
            // for all three and stamped with the current time for shipping.
            orderLine.CustomerOrder.RecalculatePromotions = true;
            orderLine.CustomerOrder.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            orderLine.CustomerOrder.RecalculateTax = true;
        }

        public virtual bool IsCartLineVisible(OrderLine orderLine)
        {
            // Both status comparisons are case-sensitive; for example, a line with Release 2 is
            // hidden even when its status is otherwise visible.
            return orderLine.Status != "Void" && orderLine.Status != "ConfigurationInProgress" && orderLine.Release <= 1;
        }

        public virtual bool GetIsActive(OrderLine orderLine)
        {
            if (!this.IsCartLineVisible(orderLine))
            {
                return false;
            }

            // Only cart lines are checked against stock; a visible line on an order with any other
            // status is always active.
            if (orderLine.CustomerOrder.Status.EqualsIgnoreCase("Cart"))
            {
                // For pickup, back orders need both AllowBackOrder and AllowBackOrderForPickup; a
                // discontinued product can never be back-ordered.
                bool allowBackOrder = (SiteContext.Current.FulfillmentMethod.Equals(FulfillmentMethod.PickUp.ToString()) ? this.InventorySettings.AllowBackOrder && this.InventorySettings.AllowBackOrderForPickup : this.InventorySettings.AllowBackOrder) && !this.ProductUtilities.Value.IsDiscontinued(orderLine.Product);

                var getQtyOnHandParameter = new GetQtyOnHandParameter(true)
                {
                    GetInventoryParameter = new GetInventoryParameter
                    {
                        ProductIds = new List<Guid> { orderLine.Product.Id },
                        Products = new List<Product> { orderLine.Product }
                    }
                };

                // For example, with back orders disallowed, a tracked product and QtyOnHand 0, the
                // line is inactive; a null inventory entry counts as zero.
                if (!allowBackOrder && orderLine.Product.TrackInventory)
                {
                    return (this.InventoryPipeline.Value.GetQtyOnHand(getQtyOnHandParameter).Inventories[orderLine.Product.Id]?.QtyOnHand ?? decimal.Zero) > decimal.Zero;
                }

                return true;
            }

            return true;
        }

        public virtual bool GetIsLocalTaxable(OrderLine orderLine)
        {
            // When VAT is enabled, local tax never applies, and this check runs before any
            // order-level test.
            if (this.TaxesSettings.IsVatEnabled())
            {
                return false;
            }

            var customerOrder = orderLine.CustomerOrder;
            // Because && binds tighter than ||, a product that requires a quote is untaxed on any
            // order whose Type is not Quote.
            if (!this.CustomerOrderUtilities.Value.CustomerOrderIsTaxable(customerOrder) || customerOrder.Type != "Quote" && this.ProductUtilities.Value.IsQuoteRequired(orderLine.Product))
            {
                return false;
            }

            var localTaxRate = this.CustomerOrderUtilities.Value.GetLocalTaxRate(customerOrder);
            if (!this.GetIsActive(orderLine) || orderLine.Product.TaxCode1 == this.TaxesSettings.TaxFreeTaxCode || localTaxRate == null)
            {
                return false;
            }

            return this.CheckIsTaxable(orderLine, localTaxRate.TaxExemptions);
        }

        /// <summary>
        /// The order-level checks run first here, and under VAT the result is just the Taxable flag
        /// of the line's VAT rate; no exemptions are consulted.
        /// </summary>
        public virtual bool GetIsStateTaxable(OrderLine orderLine)
        {
            var customerOrder = orderLine.CustomerOrder;
            if (!this.CustomerOrderUtilities.Value.CustomerOrderIsTaxable(customerOrder) || customerOrder.Type != "Quote" && this.ProductUtilities.Value.IsQuoteRequired(orderLine.Product))
            {
                return false;
            }

            if (this.TaxesSettings.IsVatEnabled())
            {
                var (_, vatRate) = this.GetVatCodeAndRate(orderLine);
                return vatRate != null && vatRate.Taxable;
            }

            var stateTaxRate = this.CustomerOrderUtilities.Value.GetStateTaxRate(customerOrder);
            // The state rate must exist and be both taxable and active; the local path only
            // requires the rate to exist.
            if (!this.GetIsActive(orderLine) || orderLine.Product.TaxCode1 == this.TaxesSettings.TaxFreeTaxCode || stateTaxRate == null || !stateTaxRate.Taxable || !stateTaxRate.IsActive)
            {
                return false;
            }

            return this.CheckIsTaxable(orderLine, stateTaxRate.TaxExemptions);
        }

        public virtual decimal GetTotalRegularPrice(OrderLine orderLine)
        {
            // Each total is rounded from unit price times quantity; for example, 3.333 × 3 is
            // rounded once as 9.999, not per unit.
            return NumberHelper.RoundCurrency(orderLine.UnitRegularPrice * orderLine.QtyOrdered);
        }

        public virtual decimal GetTotalNetPrice(OrderLine orderLine)
        {
            return NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
        }

        /// <summary>
        /// A null product clears only the reference, leaving ProductId, prices and codes as they
        /// were.
        /// </summary>
        public virtual void SetProduct(OrderLine orderLine, Product product)
        {
            orderLine.Product = product;
            if (product == null)
            {
                return;
            }

            orderLine.ProductId = product.Id;
            orderLine.UnitListPrice = product.BasicListPrice;
            orderLine.UnitCost = product.UnitCost;
            orderLine.Description = product.ShortDescription;
            orderLine.UnitOfMeasure = product.UnitOfMeasure;
            // An empty product tax code keeps the line's existing code, while a null code is not
            // equal to string.Empty and so overwrites it.
            if (product.TaxCode1 != string.Empty)
            {
                orderLine.TaxCode1 = product.TaxCode1;
            }

            if (product.TaxCode2 != string.Empty)
            {
                orderLine.TaxCode2 = product.TaxCode2;
            }
        }

        public virtual decimal GetTotalDiscountAmount(OrderLine orderLine)
        {
            // Both totals are rounded before subtracting, so the discount is the difference of the
            // rounded figures.
            return NumberHelper.RoundCurrency(this.GetTotalRegularPrice(orderLine) - this.GetTotalNetPrice(orderLine));
        }

        public virtual decimal GetUnitDiscountAmount(OrderLine orderLine)
        {
            return NumberHelper.RoundCurrency(orderLine.UnitRegularPrice - orderLine.UnitNetPrice);
        }

        public virtual decimal GetOrderLineTotal(OrderLine orderLine)
        {
            return NumberHelper.RoundCurrency(this.GetTotalNetPrice(orderLine) + orderLine.OrderLineOtherCharges);
        }

        public virtual decimal GetOrderLineSavingsPercent(OrderLine orderLine)
        {
            // Returns a ratio, not a percentage: regular 100 and net 80 give 20 / 100 = 0.2. A
            // zero regular total returns zero instead of dividing by zero.
            return NumberHelper.RoundCurrency(this.GetTotalRegularPrice(orderLine) == decimal.Zero ? decimal.Zero : this.GetTotalDiscountAmount(orderLine) / this.GetTotalRegularPrice(orderLine));
        }

        /// <summary>
        /// Creates a new repository entity rather than cloning. Website and Product are assigned
        /// explicitly after the simple-property copy, and custom properties are rebuilt by name and
        /// value through SetProperty.
        /// </summary>
        public virtual OrderLine Copy(OrderLine orderLine)
        {
            var orderLineCopy = this.UnitOfWork.GetRepository<OrderLine>().Create();
            ObjectHelper.SimplePropertyCopyObject(orderLine, orderLineCopy, true);
            orderLineCopy.Website = orderLine.Website;
            orderLineCopy.Product = orderLine.Product;
            orderLineCopy.CustomProperties.Clear();
            foreach (var customProperty in orderLine.CustomProperties)
            {
                orderLineCopy.SetProperty(customProperty.Name, customProperty.Value);
            }

            return orderLineCopy;
        }

        public virtual decimal GetTotalCost(OrderLine orderLine)
        {
            return NumberHelper.RoundCurrency(orderLine.UnitCost * orderLine.QtyOrdered);
        }

        public virtual decimal GetTotalListPrice(OrderLine orderLine)
        {
            return NumberHelper.RoundCurrency(orderLine.UnitListPrice * orderLine.QtyOrdered);
        }

        public virtual decimal GetShippingWeight(OrderLine orderLine)
        {
            // The product's weight for the line's unit of measure is multiplied by quantity with
            // no currency rounding.
            return this.ProductUtilities.Value.GetShippingWeight(orderLine.Product, orderLine.UnitOfMeasure) * orderLine.QtyOrdered;
        }

        /// <summary>
        /// Only the first non-empty level of exemptions is used: the rate's, else the product's,
        /// else those of the product's category tree. The line is taxable only if no exemption at
        /// that level qualifies. For example, if the rate has exemptions and none qualify, the line
        /// stays taxable even when a product exemption would qualify.
        /// </summary>
        protected virtual bool CheckIsTaxable(OrderLine orderLine, ICollection<TaxExemption> taxExemptions)
        {
            if (taxExemptions.Any())
            {
                return taxExemptions.All((taxExemption) => !this.OrderLineQualifies(taxExemption, orderLine));
            }

            if (orderLine.Product.TaxExemptions.Any())
            {
                return orderLine.Product.TaxExemptions.All((taxExemption) => !this.OrderLineQualifies(taxExemption, orderLine));
            }

            var categoryTaxExemptions = this.UnitOfWork.GetTypedRepository<IProductRepository>().CategoryTree(orderLine.Product).SelectMany((c) => c.TaxExemptions).ToList();
            return !categoryTaxExemptions.Any() || categoryTaxExemptions.All((taxExemption) => !this.OrderLineQualifies(taxExemption, orderLine));
        }

        /// <summary>
        /// Checks run in order: the active window, then a postal code or state match, then the
        /// amount cap, then product or category membership. A postal or state match qualifies
        /// regardless of amount or product.
        /// </summary>
        protected virtual bool OrderLineQualifies(TaxExemption taxExemption, OrderLine orderLine)
        {
            var now = DateTimeOffset.Now;
            // An exemption is inactive when ActivateOn is still in the future or DeactivateOn is
            // at or before now.
            if (taxExemption.ActivateOn > now || taxExemption.DeactivateOn.HasValue && taxExemption.DeactivateOn.Value <= now)
            {
                return false;
            }

            if (taxExemption.LocalTaxRates.Any((o) => o.PostalCode == orderLine.CustomerOrder.BTPostalCode))
            {
                return true;
            }

            // The bill-to state is trimmed and compared by name without regard to case.
            if (taxExemption.States.Any((o) => o.Name.EqualsIgnoreCase(orderLine.CustomerOrder.BTState.Trim())))
            {
                return true;
            }

            // The line's unit net price is what is compared against the exemption's amount cap.
            if (!this.CheckAmount(taxExemption, orderLine.UnitNetPrice))
            {
                return false;
            }

            if (taxExemption.Products.Any((p) => p.Id == orderLine.Product.Id))
            {
                return true;
            }

            // Membership in any category of the product's tree qualifies, not only the product's
            // direct category.
            var categoryIds = this.UnitOfWork.GetTypedRepository<IProductRepository>().CategoryTree(orderLine.Product).Select((c) => c.Id);
            if (taxExemption.Categories.Any((c) => categoryIds.Contains(c.Id)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// With no Amount there is no cap; otherwise the price must be strictly below it, so Amount
        /// 50 and price 50 does not qualify.
        /// </summary>
        private bool CheckAmount(TaxExemption taxExemption, decimal extendedPrice)
        {
            if (!taxExemption.Amount.HasValue)
            {
                return true;
            }

            return extendedPrice < taxExemption.Amount.Value;
        }

        public virtual ICollection<Guid> GetSectionOptions(OrderLine orderLine)
        {
            var sectionOptionIds = new List<Guid>();
            var configDataSet = this.GetConfigDataSet(orderLine);
            // Both tables must exist, since configurations lacking either yield an empty list.
            if (configDataSet == null || !configDataSet.Tables.Contains("ConfigSection") || !configDataSet.Tables.Contains("SectionOption"))
            {
                return sectionOptionIds;
            }

            foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
            {
                // Rows not selected, or whose Selected or SectionOptionId values do not parse, are
                // skipped.
                if (bool.TryParse(row["Selected"].ToString(), out var selected) && selected && Guid.TryParse(row["SectionOptionId"].ToString(), out var result))
                {
                    sectionOptionIds.Add(result);
                }
            }

            return sectionOptionIds;
        }

        /// <summary>
        /// A configured line with non-blank XML adds a pseudo-property named Configuration, so the
        /// incoming set must carry the same XML under that name.
        /// </summary>
        public virtual bool PropertiesAreTheSame(OrderLine orderLine, ICollection<CustomProperty> newProperties)
        {
            var currentProperties = new List<CustomProperty>();
            currentProperties.AddRange(orderLine.CustomProperties);

            if (orderLine.Product.IsConfigured && !orderLine.ConfigDataSet.IsBlank())
            {
                currentProperties.Add(new CustomProperty
                {
                    Name = "Configuration",
                    Value = orderLine.ConfigDataSet
                });
            }

            // After the counts match, each side must find a case-insensitive name-and-value match
            // in the other.
            if (currentProperties.Count != newProperties.Count)
            {
                return false;
            }

            if (currentProperties.Any((o) => !newProperties.Any((p) => p.Name.EqualsIgnoreCase(o.Name) && p.Value.EqualsIgnoreCase(o.Value))))
            {
                return false;
            }

            if (newProperties.Any((o) => !currentProperties.Any((p) => p.Name.EqualsIgnoreCase(o.Name) && p.Value.EqualsIgnoreCase(o.Value))))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null line yields (null, null).
        /// </summary>
        public (VatCode, CountryVatRate) GetVatCodeAndRate(OrderLine orderLine)
        {
            if (orderLine == null)
            {
                return (null, null);
            }

            Country country;
            ISiteContext siteContext = SiteContext.Current;
            // Shipped orders use the order's ship-to country, then the site context's ship-to
            // country. Other fulfillment methods use the order's default warehouse, then the
            // site's pick-up warehouse loaded from the repository.
            if (orderLine.CustomerOrder.FulfillmentMethod == FulfillmentMethod.Ship.ToString())
            {
                country = orderLine.CustomerOrder.ShipTo?.Country ?? siteContext.ShipTo?.Country;
            }
            else
            {
                country = orderLine.CustomerOrder.DefaultWarehouse?.Country;
                if (country == null && siteContext.PickUpWarehouseDto != null)
                {
                    country = this.UnitOfWork.GetRepository<Warehouse>().Get(siteContext.PickUpWarehouseDto.Id).Country;
                }
            }

            // Without a resolved country, the product's country-less overload supplies the code
            // and rate.
            return country != null ? this.ProductUtilities.Value.GetVatCodeAndRate(orderLine.Product, country) : this.ProductUtilities.Value.GetVatCodeAndRate(orderLine.Product);
        }
    }
}
