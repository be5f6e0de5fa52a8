/*
 * Declares the contract for a promotion result plugin. It holds a PromotionResult, describes its
 * parameters by key, works out shipping, order and product discount amounts, and applies or clears
 * its effect on a CustomerOrder. Product discounts take a single CustomerOrderPromotion, while
 * every other method takes the whole order.
 */
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public interface IPromotionResultService : ITransientLifetime, IExtension
    {
        string DisplayName { get; }

        /// <summary>
        /// Keyed by string, with each entry described by a PromotionResultParameter.
        /// </summary>
        Dictionary<string, PromotionResultParameter> ParameterDescriptions { get; }

        PromotionResult PromotionResult { get; set; }

        decimal AmountOffShipping(CustomerOrder customerOrder);

        decimal PercentOffShipping(CustomerOrder customerOrder);

        decimal AmountOffOrder(CustomerOrder customerOrder);

        decimal PercentOffOrder(CustomerOrder customerOrder);

        decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion);

        void ApplyPromotionResult(CustomerOrder customerOrder);

        void ClearPromotionResult(CustomerOrder customerOrder);
    }
}
