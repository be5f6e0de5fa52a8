/*
 * Supplies a percent-off-shipping promotion result that can be limited to one ship via.
 * PercentOffShipping returns the configured percent, or 0 when the order ships by a ship via other
 * than the one set on the result. ApplyPromotionResult records the promotion at order level,
 * matched by both promotion id and result id. The editor parameters are a numeric percent and a
 * ShipVia lookup.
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
    [DependencyName("PercentOffShipping")]
    public class DiscountPercentOffShipping : PromotionResultServiceBase
    {
        public DiscountPercentOffShipping(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider) : base(
            pricingPipeline,
            promotionProvider)
        {
        }

        public override string DisplayName => "Discount Percent Off Shipping";

        /// <summary>
        /// Rebuilt on every read: a numeric "Percent" entry and a "ShipVia" entry picked from a
        /// lookup.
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
                },
                {
                    "ShipViaId", new PromotionResultParameter
                    {
                        Label = "ShipVia",
                        LookupObject = "ShipVia"
                    }
                }
            };

        /// <summary>
        /// The Amount checks run before the ship via test. A null or zero Amount therefore throws
        /// even for an order that would not qualify.
        /// </summary>
        public override decimal PercentOffShipping(CustomerOrder customerOrder)
        {
            if (PromotionResult.Amount == null) throw new ArgumentNullException(nameof(PromotionResult.Amount));
            if (PromotionResult.Amount.Value == 0m)
                throw new ArgumentOutOfRangeException(nameof(PromotionResult.Amount));
            // With no ShipVia on the result, every order qualifies. Otherwise a match on either
            // the order's ShipVia object or its ShipViaId is enough, even when
            // customerOrder.ShipVia is null. Example: the result's ship via is 7 and the order has
            // ShipVia null and ShipViaId 7, so the percent is returned; with ShipViaId 9 the
            // method returns 0.
            if (PromotionResult.ShipVia != null &&
                PromotionResult.ShipVia.Id != customerOrder.ShipVia?.Id &&
                PromotionResult.ShipVia.Id != customerOrder.ShipViaId)
                return 0;
            return PromotionResult.Amount.Value;
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // The record is looked up by both promotion and result, as in the order-level percent
            // discount.
            var promotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p =>
                p.PromotionId == PromotionResult.PromotionId && (p.PromotionResultId == PromotionResult.Id));
            AddOrUpdateCustomerOrderPromotion(customerOrder, promotion, null, PromotionResult);
        }

        /// <summary>
        /// Empty, so clearing changes nothing on the order.
        /// </summary>
        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
        }
    }
}
