/*
 * Declares the calculator for promotion discount amounts on shipping, order totals and products,
 * and for the amount applied under a given result type. Each member is paired: the older one is
 * marked Obsolete and the newer one ends in ForCustomerOrderPromotion. Most older members take a
 * Promotion plus its CustomerOrder, while the newer ones take only a CustomerOrderPromotion.
 * Obsolete members still compile, but every call site raises a compiler warning.
 */
using System;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IPromotionAmountProvider : IDependency
    {
        [Obsolete("Use PercentOffShippingForCustomerOrderPromotion instead.")]
        decimal PercentOffShipping(Promotion promotion, CustomerOrder customerOrder);

        decimal PercentOffShippingForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion);

        [Obsolete("Use AmountOffShippingForCustomerOrderPromotion instead.")]
        decimal AmountOffShipping(Promotion promotion, CustomerOrder customerOrder);

        decimal AmountOffShippingForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion);

        [Obsolete("Use PercentOffOrderForCustomerOrderPromotion instead.")]
        decimal PercentOffOrder(Promotion promotion, CustomerOrder customerOrder, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true);

        /// <summary>
        /// All three flags default to true, so a caller that passes none of them gets the same
        /// result as one that passes true for each.
        /// </summary>
        decimal PercentOffOrderForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion, bool includeNonTaxableProducts = true, bool includeStateNonTaxableLines = true, bool includeLocalNonTaxableLines = true);

        [Obsolete("Use AmountOffOrderForCustomerOrderPromotion instead.")]
        decimal AmountOffOrder(Promotion promotion, CustomerOrder customerOrder);

        decimal AmountOffOrderForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion);

        [Obsolete("Use ProductDiscountsForCustomerOrderPromotion instead.")]
        decimal ProductDiscounts(CustomerOrderPromotion customerOrderPromotion);

        decimal ProductDiscountsForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion);

        [Obsolete("Use GetAppliedAmountForCustomerOrderPromotion instead.")]
        decimal GetAppliedAmount(CustomerOrderPromotion customerOrderPromotion, string promotionResultType);

        decimal GetAppliedAmountForCustomerOrderPromotion(CustomerOrderPromotion customerOrderPromotion, string promotionResultType);
    }
}
