/*
 * Supplies a discount on one chosen product, taken either as a percent or as a fixed amount
 * depending on IsPercent. ApplyPromotionResult picks the order's lines for that product, skipping
 * promotion items, and passes them to the base ApplyDiscountToOrderLines helper. ProductDiscount
 * and ClearPromotionResult also defer to base-class helpers. This class adds only the line filter
 * and the editor parameters.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Jalnotec.Plugins.PromotionEngines.PromotionResultServices
{
    [DependencyName("DiscountProduct")]
    public class DiscountProduct : PromotionResultServiceBase
    {
        public DiscountProduct(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Discount Product";

        /// <summary>
        /// Each read creates a new dictionary: a numeric Amount, an "Is Percent" checkbox and a
        /// Product lookup.
        /// </summary>
        public override Dictionary<string, PromotionResultParameter> ParameterDescriptions =>
            new Dictionary<string, PromotionResultParameter>
            {
                {
                    "Amount", new PromotionResultParameter
                    {
                        Label = "Amount",
                        ValueType = "number"
                    }
                },
                {
                    "IsPercent", new PromotionResultParameter
                    {
                        Label = "Is Percent",
                        ValueType = "checkbox"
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
        /// The figure for the given promotion record comes entirely from
        /// GetPercentOrAmountProductDiscount, using this result's Amount and IsPercent settings.
        /// </summary>
        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            return GetPercentOrAmountProductDiscount(PromotionResult, customerOrderPromotion);
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // Product is checked first because the filter below reads PromotionResult.Product.Id
            // for each line. Without the check, a missing product would raise a
            // NullReferenceException only when the lines are enumerated.
            if (PromotionResult.Product == null) throw new ArgumentNullException(nameof(PromotionResult.Product));
            ApplyDiscountToOrderLines(
                PromotionResult,
                customerOrder.OrderLines.Where(ol => !ol.IsPromotionItem
                                                     && ol.Product.Id == PromotionResult.Product.Id),
                customerOrder);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            // Removal is left to the shared base helper, given this result and the order.
            ClearDiscountFromOrderLines(PromotionResult, customerOrder);
        }
    }
}
