/*
 * Chooses a featured image for each top-level result that has sub-categories but no featured image
 * path yet. It asks the catalog pipeline for one top-selling product of this brand within those
 * sub-categories. The product's medium image and alt text are used; with no product, the
 * configured not-found image is used. It runs at 1300, after GetSubCategories (1200) fills
 * SubCategories. A failed catalog call ends the chain with that call's error.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName("GetTopSellers")]
    public sealed class GetTopSellers : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly ICatalogPipeline catalogPipeline;
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public GetTopSellers(ICatalogPipeline catalogPipeline, CatalogGeneralSettings catalogGeneralSettings) : base()
        {
            this.catalogPipeline = catalogPipeline;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order
        {
            get
            {
                return 1300;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Results without sub-categories keep whatever image the brand pipeline gave them.
            foreach (GetBrandCategoryResult brandCategoryResult in result.GetBrandCategoryResults.Where<GetBrandCategoryResult>(o => o.SubCategories.Any<GetBrandCategoryResult>()))
            {
                // A path that is already set is kept.
                if (!brandCategoryResult.FeaturedImagePath.IsNotBlank())
                {
                    // Only the direct sub-categories' ids are sent, not deeper levels or the
                    // parent's own id. MaxResults is 1, so at most one product is needed.
                    GetTopSellerProductsResult topSellerProducts = this.catalogPipeline.GetTopSellerProducts(new GetTopSellerProductsParameter()
                    {
                        BrandId = (System.Guid?)parameter.BrandId,
                        CategoryIds = brandCategoryResult.SubCategories.Select<GetBrandCategoryResult, System.Guid>(o => o.CategoryId).ToList<System.Guid>(),
                        DisableRandom = true,
                        MaxResults = 1
                    });
                    if (topSellerProducts.ResultCode != ResultCode.Success)
                    {
                        return this.CreateErrorServiceResult<GetBrandCategoryCollectionResult>(result, topSellerProducts.SubCode, topSellerProducts.Message);
                    }
                    // A null product list is treated the same as an empty one.
                    Catalog.Services.Dtos.ProductDto productDto = topSellerProducts.TopSellerProductDtos?.FirstOrDefault();
                    if (productDto != null)
                    {
                        brandCategoryResult.FeaturedImagePath = productDto.MediumImagePath;
                        brandCategoryResult.FeaturedImageAltText = productDto.AltText;
                    }
                    else
                    {
                        // FeaturedImageAltText stays unchanged on this path.
                        brandCategoryResult.FeaturedImagePath = this.catalogGeneralSettings.NotFoundMediumImagePath;
                    }
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
