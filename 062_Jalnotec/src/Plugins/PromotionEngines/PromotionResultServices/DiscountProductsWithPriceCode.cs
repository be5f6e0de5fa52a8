/*
 * Supplies a discount on order lines whose product carries a given price code, taken as a percent
 * or as a fixed amount depending on IsPercent. ApplyPromotionResult requires a non-blank Code. It
 * compares each non-promotion-item line's product PriceCode with that code through
 * EqualsIgnoreCase and passes the matches to ApplyDiscountToOrderLines. The discount amount and
 * the clearing step come from the same base helpers the other product-discount services use.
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
    [DependencyName("DiscountProductsWithPriceCode")]
    public class DiscountProductsWithPriceCode : PromotionResultServiceBase
    {
        public DiscountProductsWithPriceCode(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Discount Products With Price Code";

        /// <summary>
        /// A new dictionary per read. Code has only a label and no ValueType or LookupObject,
        /// unlike the Amount and Is Percent entries.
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
                    "Code", new PromotionResultParameter
                    {
                        Label = "Code"
                    }
                }
            };

        /// <summary>
        /// Delegates to GetPercentOrAmountProductDiscount, using this result's Amount and
        /// IsPercent.
        /// </summary>
        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            return GetPercentOrAmountProductDiscount(PromotionResult, customerOrderPromotion);
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // A blank Code throws ArgumentNullException, so an empty code can never select lines.
            if (PromotionResult.Code.IsBlank()) throw new ArgumentNullException(nameof(PromotionResult.Code));
            ApplyDiscountToOrderLines(
                PromotionResult,
                customerOrder.OrderLines.Where(ol => !ol.IsPromotionItem
                                                     && ol.Product.PriceCode.EqualsIgnoreCase(PromotionResult.Code)),
                customerOrder);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            // The shared base helper handles removal for this result and order.
            ClearDiscountFromOrderLines(PromotionResult, customerOrder);
        }
    }
}
