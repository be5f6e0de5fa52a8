/*
 * Supplies a discount on every order line whose product belongs to a chosen brand, taken as a
 * percent or as a fixed amount according to IsPercent. ApplyPromotionResult requires a BrandId,
 * filters the order's non-promotion-item lines by their product's BrandId, and passes them to
 * ApplyDiscountToOrderLines. Computing the discount and clearing it both use base-class helpers,
 * the same ones the other product-discount services call.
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
    [DependencyName("DiscountProductsInBrand")]
    public class DiscountProductsInBrand : PromotionResultServiceBase
    {
        public DiscountProductsInBrand(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Discount Products In Brand";

        /// <summary>
        /// A new dictionary on each read: Amount as a number, Is Percent as a checkbox, and a Brand
        /// lookup stored under BrandId.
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
                    "BrandId", new PromotionResultParameter
                    {
                        Label = "Brand",
                        LookupObject = "Brand"
                    }
                }
            };

        /// <summary>
        /// Delegates to GetPercentOrAmountProductDiscount, so this result's IsPercent flag decides
        /// whether Amount is read as a percent or as an amount.
        /// </summary>
        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            return GetPercentOrAmountProductDiscount(PromotionResult, customerOrderPromotion);
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // A null BrandId is refused here. With nullable ids, == treats two nulls as equal, so
            // the filter would otherwise select lines whose product has no brand.
            if (PromotionResult.BrandId == null) throw new ArgumentNullException(nameof(PromotionResult.BrandId));
            ApplyDiscountToOrderLines(
                PromotionResult,
                customerOrder.OrderLines.Where(ol => !ol.IsPromotionItem
                                                     && ol.Product.BrandId == PromotionResult.BrandId),
                customerOrder);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            // Clearing uses the shared base logic, with this result and the order.
            ClearDiscountFromOrderLines(PromotionResult, customerOrder);
        }
    }
}
