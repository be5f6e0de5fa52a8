/*
 * Builds the storage path of the product recommendations RSS feed for the current website and
 * stores it in result.FileName, where the GetFile handler reads it.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductRecommendationsRssFeed
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetFileName")]
    public sealed class GetFileName : HandlerBase<GetProductRecommendationsRssFeedParameter, GetProductRecommendationsRssFeedResult>
    {
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetProductRecommendationsRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRecommendationsRssFeedParameter parameter, GetProductRecommendationsRssFeedResult result)
        {
            // For example, a website named Main gives
            // ProductRecommendationFeed/Products_RSS_Feed-Main.xml, with the name concatenated
            // unchanged.
            result.FileName = "ProductRecommendationFeed/Products_RSS_Feed-" + SiteContext.Current.WebsiteDto.Name + ".xml";
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
