/*
 * Declares the service contract for reading, adding and removing cart promotions. Each operation
 * takes its own parameter type and returns its own result type, and the add operation is carried
 * out by the ordered AddPromotion handlers.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services
{
    [DependencyInterceptable]
    public interface IPromotionService : IDependency
    {
        GetPromotionCollectionResult GetPromotionCollection(GetPromotionCollectionParameter parameter);

        GetPromotionResult GetPromotion(GetPromotionParameter parameter);

        AddPromotionResult AddPromotion(AddPromotionParameter parameter);

        RemovePromotionResult RemovePromotion(RemovePromotionParameter parameter);

        RemovePromotionCollectionResult RemovePromotionCollection(RemovePromotionCollectionParameter parameter);
    }
}
