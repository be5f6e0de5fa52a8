/*
 * Turns each product collected for the feed, other than styled children, into an RSS item. It does
 * this by calling the catalog pipeline's CreateProductRssFeedItem with that product plus the
 * shared lookups and website data held on the result. Each item is appended to the channel item
 * list that InitializeProductRssFeed (Order 700) creates, so this pipe at Order 800 needs that
 * list to exist already.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class CreateProductRssFeedItems : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>, IDependency
    {
        private ICatalogPipeline catalogPipeline;

    public CreateProductRssFeedItems(ICatalogPipeline catalogPipeline)
    {
      this.catalogPipeline = catalogPipeline;
    }

    public int Order { get { return 800; } }

        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            foreach (var productFeedDto in result.ProductsExceptStyledChildren)
            {
                // Every item parameter shares the same lookup objects from the result; only
                // Product changes on each pass.
                var createProductRssFeedItemParameter = new CreateProductRssFeedItemParameter
                {
                    Product = productFeedDto,
                    StyledChildrenLookup = result.StyledChildrenLookup,
                    AttributeLookup = result.AttributeLookup,
                    CurrentWebsiteId = result.CurrentWebsiteId,
                    CurrentWebsiteName = result.CurrentWebsiteName,
                    CurrentWebsiteUrl = result.CurrentWebsiteUrl,
                    CurrentWebsiteCurrency = result.CurrentWebsiteCurrency,
                    CurrentWebsiteLocations = result.CurrentWebsiteLocations,
                    ProductCategoriesLookup = result.ProductCategoriesLookup,
                    CategoryPersonasLookup = result.CategoryPersonasLookup
                };

                var itemResult = catalogPipeline.CreateProductRssFeedItem(createProductRssFeedItemParameter);

                // Items are appended in the order ProductsExceptStyledChildren yields them, each
                // after its result passes through PipelineHelper.VerifyResults.
                PipelineHelper.VerifyResults(itemResult);

                result.ProductRssFeed.Channel.Item.Add(itemResult.ProductRssFeedItem);
            }

            return result;
        }
    }
}
