namespace Jalnotec.Order.Services.Handlers.GetProductRecommendationsOrderFeed
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// The current website's order feed file, as the order feed's GetFiles pipe names it, in the
    /// folder of the product recommendations RSS feed.
    /// </summary>
    [DependencyName("GetFileName")]
    public sealed class GetFileName : HandlerBase<GetProductRecommendationsOrderFeedParameter, GetProductRecommendationsOrderFeedResult>
    {
        public override int Order => 600;

        public override GetProductRecommendationsOrderFeedResult Execute(IUnitOfWork unitOfWork, GetProductRecommendationsOrderFeedParameter parameter, GetProductRecommendationsOrderFeedResult result)
        {
            result.FileName = "ProductRecommendationFeed/" + SiteContext.Current.WebsiteDto.Name + "_Historical_Orders.xml";
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
