/*
 * Gives a fixed amount off an order's shipping as a promotion result. AmountOffShipping checks the
 * configured amount and returns it unless the promotion names a ship-via other than the order's.
 * ApplyPromotionResult records the promotion on the order, and ClearPromotionResult does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.PromotionEngines.PromotionResultServices
{
    [DependencyName("AmountOffShipping")]
    public class DiscountAmountOffShipping : PromotionResultServiceBase
    {
        public DiscountAmountOffShipping(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider)
          : base(pricingPipeline, promotionProvider)
        {
        }

        public override string DisplayName
        {
            get { return "Discount Amount Off Shipping"; }
        }

        /// <summary>
        /// Each read builds a new dictionary, so a caller that changes it affects no other caller.
        /// </summary>
        public override Dictionary<string, PromotionResultParameter> ParameterDescriptions
        {
            get
            {
                return new Dictionary<string, PromotionResultParameter>
                {
                    {"Amount", new PromotionResultParameter {Label = "Amount", ValueType = "number"}},
                    {"ShipViaId", new PromotionResultParameter {Label = "ShipVia", LookupObject = "ShipVia"}},
                };
            }
        }

        public override decimal AmountOffShipping(CustomerOrder customerOrder)
        {
            // A missing or zero amount throws instead of returning zero. Negative amounts pass
            // unchecked.
            if (!this.PromotionResult.Amount.HasValue)
            {
                throw new ArgumentNullException("Amount");
            }

            if (this.PromotionResult.Amount.Value == decimal.Zero)
            {
                throw new ArgumentOutOfRangeException("Amount");
            }

            // A match on either the loaded ShipVia's Id or the ShipViaId key is enough. For
            // example, if the order's ShipViaId equals the promotion's but ShipVia is not loaded,
            // the amount is still returned. With no ShipVia on the promotion, any shipping method
            // qualifies.
            if (this.PromotionResult.ShipVia != null
                && this.PromotionResult.ShipVia.Id != customerOrder.ShipVia?.Id
                && this.PromotionResult.ShipVia.Id != customerOrder.ShipViaId)
            {
                return decimal.Zero;
            }

            return this.PromotionResult.Amount.Value;
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // Looks up an existing order promotion for this promotion and result, so the base
            // helper can update it rather than add a second entry.
            var existingPromotionResult = customerOrder.CustomerOrderPromotions
                .FirstOrDefault(p => p.PromotionId == this.PromotionResult.PromotionId && p.PromotionResultId == this.PromotionResult.Id);

            this.AddOrUpdateCustomerOrderPromotion(customerOrder, existingPromotionResult, null, this.PromotionResult);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
        }
    }
}
