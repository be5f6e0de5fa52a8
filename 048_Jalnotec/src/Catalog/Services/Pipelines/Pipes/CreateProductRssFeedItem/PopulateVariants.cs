/*
 * Copies the variants built earlier in the item pipeline onto the feed item when the settings
 * include variants.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateVariants : IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public PopulateVariants(ProductRecommendationSettings productRecommendationSettings)
        {
            this.productRecommendationSettings = productRecommendationSettings;
        }

        public int Order
        {
            get
            {
                return 800;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // This replaces the empty list created at initialization. With the setting on, the
            // item gets whatever result.Variants holds, which is null if no pipe set it. With the
            // setting off, the item's Variants is null, while result.Variants stays available to
            // the brand and price pipes.
            result.ProductRssFeedItem.Variants = this.productRecommendationSettings.ProductRssFeedIncludeVariants ? result.Variants : null;

            return result;
        }
    }
}
