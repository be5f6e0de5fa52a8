using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services
{
    /// <summary>
    /// An implementation of the service that returns data to populate the ProductRecommendationsOrders feed.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IProductRecommendationsOrderFeedService : IDependency
    {
        /// <summary>
        /// Supplies the rows for the product recommendations order feed; the service is
        /// intercepted, so extensions can reshape the feed data.
        /// </summary>
        GetProductRecommendationsOrderFeedResult GetProductRecommendationsOrderFeed(GetProductRecommendationsOrderFeedParameter parameter);
    }
}
