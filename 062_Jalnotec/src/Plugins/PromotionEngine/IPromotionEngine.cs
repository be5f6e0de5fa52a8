using JalnoTec.Model.Interfaces.Dependency;

namespace Jalnotec.Plugins.PromotionEngine
{
    using JalnoTec.Model;

    /// <summary>
    /// Every method returns void, so any effect lands on the passed order.
    /// </summary>
    public interface IPromotionEngine : IDependency
    {
        void ApplyPromotions(CustomerOrder customerOrder);

        void ClearPromotions(CustomerOrder customerOrder);

        bool PromotionCodeExpired(string promotionCode);
    }
}
