/*
 * Computes promotion amounts for an order: percent or fixed amount off shipping, percent or fixed
 * amount off the order, product-level discounts, and the amount an order's promotion applies.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface IPromotionAmountProvider : IDependency
    {
        decimal PercentOffShipping(Promotion promotion, CustomerOrder customerOrder);

        decimal AmountOffShipping(Promotion promotion, CustomerOrder customerOrder);

        /// <summary>
        /// All three include flags default to true, so callers exclude nontaxable products or state
        /// or local nontaxable lines by passing false rather than opting them in.
        /// </summary>
        decimal PercentOffOrder(
            Promotion promotion,
            CustomerOrder customerOrder,
            bool includeNonTaxableProducts = true,
            bool includeStateNonTaxableLines = true,
            bool includeLocalNonTaxableLines = true);

        decimal AmountOffOrder(Promotion promotion, CustomerOrder customerOrder);

        decimal ProductDiscounts(CustomerOrderPromotion customerOrderPromotion);

        decimal GetAppliedAmount(CustomerOrderPromotion customerOrderPromotion);
    }
}
