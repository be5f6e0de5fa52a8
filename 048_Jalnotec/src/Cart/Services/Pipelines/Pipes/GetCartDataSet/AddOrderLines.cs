/*
 * Adds the cart's order lines as an OrderLine table and extends it with nine columns for
 * discounts, warehouse and ERP number. It then walks each line to fill those columns and merge in
 * the line's custom properties, product, product properties, vendor and warehouse. Execute must
 * add the columns before AddOrderLine runs, because the per-line methods write to them by name.
 * Discount figures come from a service obtained from the injected factory for each line's
 * promotion result, and rows are matched to lines by their Guid Id column.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Data.Entities;
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;

    public sealed class AddOrderLines : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        /// <summary>
        /// Supplies, for each line's promotion result, the service whose calls fill the discount
        /// columns.
        /// </summary>
        private readonly IPromotionResultServiceFactory promotionResultServiceFactory;

        public AddOrderLines(IPromotionResultServiceFactory promotionResultServiceFactory)
        {
            this.promotionResultServiceFactory = promotionResultServiceFactory;
        }

        public int Order
        {
            get
            {
                return 1700;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            result.DataSet.Tables.Add(ObjectHelper.GetDataTableFromList(parameter.Cart.OrderLines.ToList(), typeof(OrderLine), "CustomerOrderId", parameter.Cart.Id));

            // The added columns start as DBNull in every existing row. The lookups by the name
            // OrderLine rely on the table added above carrying that name, since the indexer
            // returns null for an unknown name.
            result.DataSet.Tables["OrderLine"].Columns.Add("DollarOffOrder", typeof(decimal));
            result.DataSet.Tables["OrderLine"].Columns.Add("DollarOffShipping", typeof(decimal));
            result.DataSet.Tables["OrderLine"].Columns.Add("PercentOffOrder", typeof(decimal));
            result.DataSet.Tables["OrderLine"].Columns.Add("PercentOffShipping", typeof(decimal));
            result.DataSet.Tables["OrderLine"].Columns.Add("ProductDiscount", typeof(decimal));
            result.DataSet.Tables["OrderLine"].Columns.Add("PromotionResultName", typeof(string));
            result.DataSet.Tables["OrderLine"].Columns.Add("ProductDiscountPerEach", typeof(decimal));
            result.DataSet.Tables["OrderLine"].Columns.Add("Warehouse", typeof(string));
            result.DataSet.Tables["OrderLine"].Columns.Add("ErpNumber", typeof(string));

            foreach (var orderLine in parameter.Cart.OrderLines)
            {
                this.AddOrderLine(result, orderLine);
            }

            return result;
        }

        /// <summary>
        /// Handles one line: merges its custom properties into OrderLineProperty, fills Warehouse
        /// and ErpNumber, then adds discounts, product and warehouse data in that order. A line
        /// without a matching row also makes the discount method return early, while product and
        /// warehouse data are still merged.
        /// </summary>
        internal void AddOrderLine(GetCartDataSetResult result, OrderLine orderLine)
        {
            var customPropertiesDataTable = ObjectHelper.GetDataTableFromList(orderLine.CustomProperties.ToList(), typeof(CustomProperty), "ParentId", orderLine.Id);
            customPropertiesDataTable.TableName = "OrderLineProperty";

            // Merge is used rather than Tables.Add because every line produces another
            // OrderLineProperty table; the first merge adds it and later ones merge into it.
            result.DataSet.Merge(customPropertiesDataTable);

            // Scans the OrderLine rows for this line's Id; Field<Guid> throws if an Id cell is
            // DBNull.
            var dataRow = result.DataSet.Tables["OrderLine"].AsEnumerable().FirstOrDefault(r => r.Field<Guid>("Id").Equals(orderLine.Id));
            if (dataRow != null)
            {
                // A missing warehouse or product stores an empty string rather than leaving
                // DBNull.
                dataRow["Warehouse"] = orderLine.Warehouse?.Name ?? string.Empty;
                dataRow["ErpNumber"] = orderLine.Product?.ErpNumber ?? string.Empty;
            }

            this.AddOrderLineDiscounts(result, orderLine);
            this.AddOrderLineProduct(result, orderLine);
            this.AddOrderLineWarehouse(result, orderLine);
        }

        /// <summary>
        /// Writes the seven discount columns: a line with no promotion result gets zeros and an
        /// empty name; otherwise the columns get values the service computes against the line's own
        /// CustomerOrder.
        /// </summary>
        internal void AddOrderLineDiscounts(GetCartDataSetResult result, OrderLine orderLine)
        {
            var dataRow = result.DataSet.Tables["OrderLine"].AsEnumerable().FirstOrDefault(r => r.Field<Guid>("Id").Equals(orderLine.Id));
            if (dataRow == null)
            {
                return;
            }

            if (orderLine.PromotionResult == null)
            {
                dataRow["DollarOffOrder"] = 0;
                dataRow["DollarOffShipping"] = 0;
                dataRow["PercentOffOrder"] = 0;
                dataRow["PercentOffShipping"] = 0;
                dataRow["PromotionResultName"] = string.Empty;
                dataRow["ProductDiscount"] = 0;
                dataRow["ProductDiscountPerEach"] = 0;
            }
            else
            {
                var promotionResultService = this.promotionResultServiceFactory.GetPromotionResultService(orderLine.PromotionResult);
                dataRow["DollarOffOrder"] = promotionResultService.AmountOffOrder(orderLine.CustomerOrder);
                dataRow["DollarOffShipping"] = promotionResultService.AmountOffShipping(orderLine.CustomerOrder);
                dataRow["PercentOffOrder"] = promotionResultService.PercentOffOrder(orderLine.CustomerOrder);
                dataRow["PercentOffShipping"] = promotionResultService.PercentOffShipping(orderLine.CustomerOrder);
                dataRow["PromotionResultName"] = orderLine.PromotionResult.PromotionResultType;

                // May be null when no order promotion references this line's Id, and that null is
                // passed to ProductDiscount as is.
                var customerOrderPromotion = orderLine.CustomerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.OrderLineId == orderLine.Id);
                var discountAmount = promotionResultService.ProductDiscount(customerOrderPromotion);

                dataRow["ProductDiscount"] = discountAmount;
                // Example: a discount of 10 on a QtyOrdered of 4 gives 2.5 per each, passed
                // through RoundCurrency. A zero or negative discount stores 0 without dividing, so
                // QtyOrdered must be nonzero only when the discount is positive.
                if (discountAmount > 0M)
                {
                    dataRow["ProductDiscountPerEach"] = NumberHelper.RoundCurrency(discountAmount / orderLine.QtyOrdered);
                }
                else
                {
                    dataRow["ProductDiscountPerEach"] = 0;
                }
            }
        }

        internal void AddOrderLineProduct(GetCartDataSetResult result, OrderLine orderLine)
        {
            if (orderLine.Product == null)
            {
                return;
            }

            // Merge lets lines accumulate rows in one Product, Vendor or Warehouse table instead
            // of failing on a duplicate name; Merge matches existing rows only by primary key.
            var productDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { orderLine.Product }, orderLine.Product.GetType());
            productDataTable.TableName = "Product";

            result.DataSet.Merge(productDataTable);

            var customPropertiesDataTable = ObjectHelper.GetDataTableFromList(orderLine.Product.CustomProperties.ToList(), typeof(CustomProperty), "ProductId", orderLine.Product.Id);
            customPropertiesDataTable.TableName = "ProductProperty";

            result.DataSet.Merge(customPropertiesDataTable);

            // Vendor data is merged only when the product has a vendor; the product and its
            // properties are merged regardless.
            if (orderLine.Product.Vendor != null)
            {
                var vendorDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { orderLine.Product.Vendor }, orderLine.Product.Vendor.GetType());
                vendorDataTable.TableName = "Vendor";

                result.DataSet.Merge(vendorDataTable);
            }
        }

        internal void AddOrderLineWarehouse(GetCartDataSetResult result, OrderLine orderLine)
        {
            if (orderLine.Warehouse == null)
            {
                return;
            }

            var warehouseDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { orderLine.Warehouse }, orderLine.Warehouse.GetType());
            warehouseDataTable.TableName = "Warehouse";

            result.DataSet.Merge(warehouseDataTable);
        }
    }
}
