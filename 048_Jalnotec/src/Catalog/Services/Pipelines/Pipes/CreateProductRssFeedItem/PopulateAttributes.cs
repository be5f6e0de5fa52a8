/*
 * Appends the product's precomputed attributes from AttributeLookup to the feed item when the
 * recommendation settings include attributes. It runs at Order 1100 and adds to the Attributes
 * list that initialization seeds with the ProductId entry.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateAttributes : CreateProductRssFeedItemBase, IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public PopulateAttributes(ProductRecommendationSettings productRecommendationSettings)
        {
            this.productRecommendationSettings = productRecommendationSettings;
        }

        public int Order
        {
            get
            {
                return 1100;
            }
        }
        
        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // Both the setting and a lookup entry are required. Checking ContainsKey first means
            // the indexer below is never reached with a missing key, and a product without an
            // entry keeps only the attributes earlier pipes added.
            if (this.productRecommendationSettings.ProductRssFeedIncludeAttributes && parameter.AttributeLookup.ContainsKey(parameter.Product.Id))
            {
                result.ProductRssFeedItem.Attributes.AddRange(parameter.AttributeLookup[parameter.Product.Id]);
            }

            return result;
        }
    }
}
