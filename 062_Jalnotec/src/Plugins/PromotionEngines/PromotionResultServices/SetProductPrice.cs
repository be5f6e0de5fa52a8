/*
 * Supplies a promotion result that sets a fixed unit price on one product's order lines.
 * ApplyPromotionResult checks Amount and ProductId. For each non-promotion-item line of that
 * product whose current UnitNetPrice is at least Amount, it drops any earlier promotion record for
 * the line, sets the line's PromotionResult and UnitNetPrice, and records the promotion on the
 * line. ProductDiscount then reports the money saved on such a line by pricing it through
 * GetPricingServiceResult and comparing the regular price with the fixed price. Clearing uses the
 * shared base helper.
 */
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Plugins.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Data.Entities;


namespace Jalnotec.Plugins.PromotionEngines.PromotionResultServices
{
    [DependencyName("SetProductPrice")]
    public class SetProductPrice : PromotionResultServiceBase
    {
        public SetProductPrice(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Set Product Price";

        /// <summary>
        /// Rebuilt on each read. Amount is labelled "Actual Price" because it is the target unit
        /// price, not a discount, and it is paired with a Product lookup.
        /// </summary>
        public override Dictionary<string, PromotionResultParameter> ParameterDescriptions =>
            new Dictionary<string, PromotionResultParameter>
            {
                {
                    "Amount", new PromotionResultParameter
                    {
                        Label = "Actual Price",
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

        /// <summary>
        /// Returns a non-zero figure only when the record's order line carries this very result,
        /// checked by Id, and productUtilities does not say the product needs a quote. Every other
        /// record gets 0.
        /// </summary>
        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            if (customerOrderPromotion.OrderLine?.PromotionResult?.Id == PromotionResult.Id &&
                !productUtilities.IsQuoteRequired(customerOrderPromotion.OrderLine.Product))
            {
                // The pricing call takes a list, so the single line is wrapped in one. The answer
                // is then looked up by that line's Id.
                var orderLines = new List<OrderLine>
                {
                    customerOrderPromotion.OrderLine
                };
                // UnitRegularPrice is null when no entry matches the line or the entry has no
                // value.
                var regularPrice = GetPricingServiceResult(orderLines).FirstOrDefault(o =>
                    o.Key == customerOrderPromotion.OrderLine.Id).Value?.UnitRegularPrice;

                // The discount is quantity times (regular price minus set price), rounded with
                // RoundCurrency. Example: quantity 3, regular 10.00, set price 7.00 gives 9.00. A
                // null regular price makes the product null, and ?? turns that into 0.
                return NumberHelper.RoundCurrency(customerOrderPromotion.OrderLine.QtyOrdered *
                                                  (regularPrice - PromotionResult.Amount) ?? 0m);
            }

            return 0m;
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // Amount must be present and not negative, and ProductId must be set. All three checks
            // throw before any line is touched.
            if (PromotionResult.Amount == null) throw new ArgumentNullException(nameof(PromotionResult.Amount));
            if (PromotionResult.Amount.Value < 0m)
                throw new ArgumentOutOfRangeException(nameof(PromotionResult.Amount));
            if (PromotionResult.ProductId == null) throw new ArgumentNullException(nameof(PromotionResult.ProductId));
            // Unlike the other services, the record here is found by PromotionId alone, not by
            // result id.
            var promotion =
                customerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.PromotionId == PromotionResult.PromotionId);

            foreach (var orderLine in customerOrder.OrderLines.Where(ol =>
                !ol.IsPromotionItem && ol.ProductId == PromotionResult.ProductId))
            {
                // Written as !(Amount > UnitNetPrice), so a set price equal to or below the
                // current net price is applied, and a higher one is skipped. Example: net 12,
                // Amount 10 is applied; Amount 15 leaves the line alone.
                if (!(PromotionResult.Amount.Value > orderLine.UnitNetPrice))
                {
                    // Any earlier promotion record for this line is removed from the order's
                    // collection and deleted through the unit of work before the line is repriced.
                    var customerOrderPromotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(
                        p => p.OrderLineId == orderLine.Id);
                    if (customerOrderPromotion != null)
                    {
                        customerOrder.CustomerOrderPromotions.Remove(customerOrderPromotion);
                        UnitOfWork.GetRepository<CustomerOrderPromotion>().Delete(customerOrderPromotion);
                    }

                    // The line is marked with this result, which ProductDiscount's Id check
                    // depends on. The net price is then overwritten with the set price.
                    orderLine.PromotionResult = PromotionResult;
                    orderLine.UnitNetPrice = PromotionResult.Amount.Value;
                    AddOrUpdateCustomerOrderPromotion(customerOrder, promotion, orderLine, PromotionResult);
                }
            }
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            // Clearing is handled by the shared base helper with this result and the order.
            ClearDiscountFromOrderLines(PromotionResult, customerOrder);
        }
    }
}
