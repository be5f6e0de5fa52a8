/*
 * Supplies a percent-off-the-whole-order promotion result. PercentOffOrder reports the configured
 * percent, and ApplyPromotionResult records the promotion against the order with no order line
 * attached. The parameter list tells the promotion editor that one number, labelled Percent, is
 * needed.
 */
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
    [DependencyName("PercentOffOrder")]
    public class DiscountPercentOffOrder : PromotionResultServiceBase
    {
        public DiscountPercentOffOrder(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Discount Percent Off Order";

        /// <summary>
        /// A new dictionary is built on each read. Its single "Amount" entry is shown as "Percent"
        /// with a number input.
        /// </summary>
        public override Dictionary<string, PromotionResultParameter> ParameterDescriptions =>
            new Dictionary<string, PromotionResultParameter>
            {
                {
                    "Amount", new PromotionResultParameter
                    {
                        Label = "Percent",
                        ValueType = "number"
                    }
                }
            };

        /// <summary>
        /// Returns the stored Amount as is, so 15 stays 15, and the order itself is not examined. A
        /// missing Amount throws ArgumentNullException and a zero Amount throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override decimal PercentOffOrder(CustomerOrder customerOrder)
        {
            if (!PromotionResult.Amount.HasValue) throw new ArgumentNullException(nameof(PromotionResult.Amount));
            if (PromotionResult.Amount.Value == 0m)
                throw new ArgumentOutOfRangeException(nameof(PromotionResult.Amount));
            return PromotionResult.Amount.Value;
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // Matches on both promotion and result id, so a record left by another result of the
            // same promotion is not reused. The value is null when no such record exists.
            var promotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p =>
                p.PromotionId == PromotionResult.PromotionId && (p.PromotionResultId == PromotionResult.Id));
            // Passes no order line, because the discount is taken on the order as a whole.
            AddOrUpdateCustomerOrderPromotion(customerOrder, promotion, null, PromotionResult);
        }

        /// <summary>
        /// The body is empty, so clearing leaves the order unchanged.
        /// </summary>
        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
        }
    }
}
