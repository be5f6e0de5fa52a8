/*
 * Turns the cross-sell query from an earlier handler into product DTOs on the result. Product
 * settings are fetched first, and a failure there stops the chain. With
 * PerformanceSettings.OverrideProductV1 on, only the product ids are pulled and
 * GetProductCollection builds the DTOs. Otherwise the products are materialised and passed to the
 * catalog pipeline's CreateProductDtos. Both paths ask for brands but exclude custom properties,
 * which CopyCustomPropertiesToResult (Order 900) adds afterwards outside override mode. An empty
 * cross-sell set always yields an empty read-only list, never null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetCrossSellCollectionHandler
{
    [DependencyName("CreateCrossSellProductDtos")]
    public sealed class CreateCrossSellProductDtos : HandlerBase<GetCrossSellCollectionParameter, GetCrossSellCollectionResult>
    {
        private readonly IProductService _productService;
        private readonly Lazy<ICatalogPipeline> _catalogPipeline;
        private readonly Lazy<PerformanceSettings> _performanceSettings;

        /// <summary>
        /// Order 800 runs after GetWebsiteCrossSellQuery (600) or GetProductCrossSellQuery (700),
        /// one of which sets result.CrossSellQuery.
        /// </summary>
        public override int Order => 800;

        public CreateCrossSellProductDtos(IProductService productService, Lazy<ICatalogPipeline> catalogPipeline, Lazy<PerformanceSettings> performanceSettings)
        {
            this._productService = productService;
            this._catalogPipeline = catalogPipeline;
            this._performanceSettings = performanceSettings;
        }

        public override GetCrossSellCollectionResult Execute(IUnitOfWork unitOfWork, GetCrossSellCollectionParameter parameter, GetCrossSellCollectionResult result)
        {
            // These settings are needed in both paths: as a gate here, and on the non-override
            // path as input to CreateProductDtos.
            var getProductSettingsResult = this._productService.GetSettings(new GetSettingsParameter());
            if (getProductSettingsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetCrossSellCollectionResult>(result, getProductSettingsResult.SubCode, getProductSettingsResult.Message);
            }
            
            if (this._performanceSettings.Value.OverrideProductV1)
            {
                // Projecting to ids runs the query once and keeps only the keys that
                // GetProductCollection needs.
                var productIds = result.CrossSellQuery.Select(o => o.Id).ToArray();
                if (!productIds.Any())
                {
                    // An empty read-only list, not null, so the next handler can enumerate
                    // CrossSellProductDtos without a null check.
                    result.CrossSellProductDtos = new List<ProductDto>().AsReadOnly();
                    return base.NextHandler.Execute(unitOfWork, parameter, result);
                }

                // CategoryId is passed along with the ids so the collection call gets the same
                // context as the non-override path.
                var getProductCollectionResult = this._productService.GetProductCollection(new GetProductCollectionParameter {
                    CategoryId = parameter.CategoryId,
                    ProductIds = productIds,
                    GetBrand = true,
                    ExcludeCustomProperties = true
                });

                if (getProductCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetCrossSellCollectionResult>(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
                }

                result.CrossSellProductDtos = getProductCollectionResult.ProductDtos;
                
                return base.NextHandler.Execute(unitOfWork, parameter, result);
            }
            
            // Materialising once keeps the emptiness check and the Products argument on the same
            // list and avoids running the query twice.
            result.CrossSells = result.CrossSellQuery.ToList();
            if (!result.CrossSells.Any())
            {
                result.CrossSellProductDtos = new List<ProductDto>().AsReadOnly();
                return base.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // IsCrossSellsRequest marks these as cross-sells for the pipeline, and the settings
            // result is passed along so it is not fetched again.
            var createProductDtos = this._catalogPipeline.Value.CreateProductDtos(new CreateProductDtosParameter(parameter)
            {
                CategoryId = parameter.CategoryId,
                Products = result.CrossSells,
                GetProductSettingsResult = getProductSettingsResult,
                IsCrossSellsRequest = true,
                GetBrand = true,
                ExcludeCustomProperties = true
            });
            if (createProductDtos.ResultCode != ResultCode.Success)
            {
                CreateErrorServiceResult<GetCrossSellCollectionResult>(result, createProductDtos.SubCode, createProductDtos.Message);
            }
            
            // Copied into a new read-only list, so later handlers cannot change the pipeline's own
            // collection through the result.
            result.CrossSellProductDtos = createProductDtos.ProductDtos.ToList().AsReadOnly();

            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
