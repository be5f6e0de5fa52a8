/*
 * Applies or clears promotions on an order, both returning void, and reports whether a promotion
 * code has expired.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.PromotionEngine
{
    using Jalnotec.Data.Entities;

    public interface IPromotionEngine : IDependency
    {
        void ApplyPromotions(CustomerOrder customerOrder);

        void ClearPromotions(CustomerOrder customerOrder);

        bool PromotionCodeExpired(string promotionCode);
    }
}
