/*
 * Supplies a discount on order lines whose product comes from a chosen vendor, taken as a percent
 * or as a fixed amount according to IsPercent. ApplyPromotionResult insists on a VendorId, keeps
 * the non-promotion-item lines whose product has that VendorId, and passes them to
 * ApplyDiscountToOrderLines. ProductDiscount and ClearPromotionResult simply forward to base-class
 * helpers, so the vendor filter is the only logic specific to this class.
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
    [DependencyName("DiscountProductsOfVendor")]
    public class DiscountProductsOfVendor : PromotionResultServiceBase
    {
        public DiscountProductsOfVendor(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Discount Products Of Vendor";

        /// <summary>
        /// Recreated on each read: Amount (number), Is Percent (checkbox), and a Vendor lookup
        /// under the VendorId key.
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
                    "VendorId", new PromotionResultParameter
                    {
                        Label = "Vendor",
                        LookupObject = "Vendor"
                    }
                }
            };

        /// <summary>
        /// Forwards to GetPercentOrAmountProductDiscount, so this service and the brand and
        /// product-line variants share one calculation.
        /// </summary>
        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            return GetPercentOrAmountProductDiscount(PromotionResult, customerOrderPromotion);
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // A null VendorId is rejected up front. With nullable ids, the lifted == below would
            // otherwise match every product whose VendorId is also null.
            if (PromotionResult.VendorId == null) throw new ArgumentNullException(nameof(PromotionResult.VendorId));
            ApplyDiscountToOrderLines(
                PromotionResult,
                customerOrder.OrderLines.Where(ol => !ol.IsPromotionItem
                                                     && ol.Product.VendorId == PromotionResult.VendorId),
                customerOrder);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            // Clearing is done by the base helper for this result on the given order.
            ClearDiscountFromOrderLines(PromotionResult, customerOrder);
        }
    }
}
