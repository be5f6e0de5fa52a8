/*
 * Declares a promotion result service that holds a settable PromotionResult and exposes a display
 * name and parameter descriptions. It computes amount and percent off shipping and off the order,
 * and a product discount per CustomerOrderPromotion. It also applies or clears its result on an
 * order.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public interface IPromotionResultService : IDependency
    {
        string DisplayName { get; }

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
