/*
 * Supplies a discount on order lines whose product sits in a chosen product line, taken either as
 * a percent or as a fixed amount per IsPercent. ApplyPromotionResult needs a ProductLineId. It
 * narrows the order's lines to non-promotion items in that product line and hands them to
 * ApplyDiscountToOrderLines. The per-line discount figure and the clearing step come from
 * base-class helpers shared with the brand, vendor and product variants.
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
    [DependencyName("DiscountProductsInProductLine")]
    public class DiscountProductsInProductLine : PromotionResultServiceBase
    {
        public DiscountProductsInProductLine(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Discount Products In Product Line";

        /// <summary>
        /// A fresh dictionary each read: numeric Amount, an "Is Percent" checkbox, and a "Product
        /// Line" lookup under ProductLineId.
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
                    "ProductLineId", new PromotionResultParameter
                    {
                        Label = "Product Line",
                        LookupObject = "ProductLine"
                    }
                }
            };

        /// <summary>
        /// The result comes from GetPercentOrAmountProductDiscount, driven by this result's Amount
        /// and IsPercent.
        /// </summary>
        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            return GetPercentOrAmountProductDiscount(PromotionResult, customerOrderPromotion);
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // Throws when ProductLineId is null. If nullable ids were compared, null == null would
            // be true and lines for products with no product line would be discounted.
            if (PromotionResult.ProductLineId == null)
                throw new ArgumentNullException(nameof(PromotionResult.ProductLineId));
            ApplyDiscountToOrderLines(
                PromotionResult,
                customerOrder.OrderLines.Where(ol => !ol.IsPromotionItem
                                                     && ol.Product.ProductLineId == PromotionResult.ProductLineId),
                customerOrder);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            // The shared base helper removes what ApplyPromotionResult set, given this result and
            // the order.
            ClearDiscountFromOrderLines(PromotionResult, customerOrder);
        }
    }
}
