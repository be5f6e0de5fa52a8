/*
 * Declares a single feed operation taking GetProductRecommendationsRssFeedParameter and returning
 * its result object, marked DependencyInterceptable like the other service contracts.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface IProductRecommendationsRssFeedService : IDependency
    {
        GetProductRecommendationsRssFeedResult GetProductRecommendationsRssFeed(GetProductRecommendationsRssFeedParameter parameter);
    }
}
