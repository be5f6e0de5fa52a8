/*
 * Declares a factory that returns the IPromotionResultService for a given PromotionResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public interface IPromotionResultServiceFactory : ISingletonLifetime, IDependency
    {
        IPromotionResultService GetPromotionResultService(PromotionResult promotionResult);
    }
}
