/*
 * Declares a singleton-lifetime factory that picks the IPromotionResultService for a given
 * PromotionResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public interface IPromotionResultServiceFactory : ISingletonLifetime
    {
        IPromotionResultService GetPromotionResultService(PromotionResult promotionResult);
    }
}
