using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services
{
    /// <summary>
    /// An implementation of the service that gets and updates promotion info.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IPromotionService : IDependency
    {
        /// <summary>
        /// Returns promotions matching the parameter's filters.
        /// </summary>
        GetPromotionCollectionResult GetPromotionCollection(GetPromotionCollectionParameter parameter);

        GetPromotionResult GetPromotion(GetPromotionParameter parameter);

        /// <summary>
        /// Adds a promotion; the service is intercepted, so extensions can act on each new
        /// promotion.
        /// </summary>
        AddPromotionResult AddPromotion(AddPromotionParameter parameter);

        RemovePromotionResult RemovePromotion(RemovePromotionParameter parameter);

        /// <summary>
        /// Removes several promotions in one call rather than one by one.
        /// </summary>
        RemovePromotionCollectionResult RemovePromotionCollection(RemovePromotionCollectionParameter parameter);
    }
}
