/*
 * Marks the feed item as recommendable or not for the current website locations.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateRecommend : CreateProductRssFeedItemBase, IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 1000;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // ExcludeFromRecommendations maps to "N", and anything else maps to "Y". The flag
            // string and CurrentWebsiteLocations go to the base class helper, which builds the
            // ProductRssFeedRecommend.
            result.ProductRssFeedItem.Recommend = this.BuildPropertyWithLocations<ProductRssFeedRecommend>(parameter.Product.ExcludeFromRecommendations ? "N" : "Y", parameter.CurrentWebsiteLocations);
            
            return result;
        }
    }
}
