/*
 * Sets the variant's stock text from the child product's available quantity, depending on the
 * inventory setting.
 */
using System.Globalization;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedVariant
{
    public sealed class PopulateStock : IPipe<CreateProductRssFeedVariantParameter, CreateProductRssFeedVariantResult>, IDependency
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
                return 400;
            }
        }

        public CreateProductRssFeedVariantResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedVariantParameter parameter, CreateProductRssFeedVariantResult result)
        {
            // A missing quantity counts as zero and formats as "0". With the setting off, Stock is
            // the literal "0" rather than null, unlike the item-level pipe. The current culture's
            // "N0" format rounds and adds group separators, so 2500 shows as "2,500" under an
            // English culture.
            result.ProductRssFeedVariant.Stock = this.productRecommendationSettings.ProductRssFeedIncludeInventory
                ? parameter.Product.ErpQtyAvailable.GetValueOrDefault().ToString("N0", CultureInfo.CurrentCulture)
                : "0";
            return result;
        }
    }
}
