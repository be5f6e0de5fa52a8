/*
 * Sets the feed item's stock quantity and its in-stock flag for the current website locations.
 */
using System.Globalization;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class PopulateStock : CreateProductRssFeedItemBase, IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public PopulateStock(ProductRecommendationSettings productRecommendationSettings)
        {
            this.productRecommendationSettings = productRecommendationSettings;
        }

        public int Order
        {
            get
            {
                return 600;
            }
        }
        
        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // Stock is built only when the inventory setting is on and is null otherwise. The
            // quantity is formatted with "N0" in the current culture, so 1234.6 becomes "1,235"
            // under an English culture. A missing ErpQtyAvailable passes a null string to the
            // helper.
            result.ProductRssFeedItem.Stock = this.productRecommendationSettings.ProductRssFeedIncludeInventory ? this.BuildPropertyWithLocations<ProductRssFeedStock>(parameter.Product.ErpQtyAvailable?.ToString("N0", CultureInfo.CurrentCulture), parameter.CurrentWebsiteLocations) : null;
            // InStock is always "Y", whatever the quantity or the inventory setting.
            result.ProductRssFeedItem.InStock = this.BuildPropertyWithLocations<ProductRssFeedInStock>("Y", parameter.CurrentWebsiteLocations);

            return result;
        }
    }
}
