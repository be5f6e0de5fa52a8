/*
 * Turns the pool of candidate ids into the final list of top-seller product DTOs. It takes up to
 * MaxResults ids from ProductDtosPool, shuffling them first when randomized recommendations apply,
 * and loads the full products through IProductService.GetProductCollection. It then restores the
 * chosen order on the returned DTOs. A failed collection call turns the pipeline result into an
 * error that carries the call's sub code and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetTopSellerProducts
{
    public sealed class SelectResults : IPipe<GetTopSellerProductsParameter, GetTopSellerProductsResult>
    {
        private readonly IProductService productService;
        private readonly WidgetsSettings widgetSettings;

        public SelectResults(
            IProductService productService,
            WidgetsSettings widgetSettings)
        {
            this.productService = productService;
            this.widgetSettings = widgetSettings;
        }

        public int Order => 400;

        public GetTopSellerProductsResult Execute(
            IUnitOfWork unitOfWork,
            GetTopSellerProductsParameter parameter,
            GetTopSellerProductsResult result)
        {
            List<ProductDto> topSellerProductDtos = ApplyPoolSizeAndSort(parameter, result);

            var getProductCollectionParameter = CreateGetProductCollectionParameter(parameter, topSellerProductDtos);

            var getProductCollectionResult = this.productService.GetProductCollection(getProductCollectionParameter);

            // On failure, TopSellerProductDtos is not set and the error result is returned
            // instead.
            if (getProductCollectionResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(
                    result,
                    getProductCollectionResult.SubCode,
                    getProductCollectionResult.Message);
            }

            // The returned DTOs are sorted by each id's position in the chosen list, so the score
            // order or the shuffle survives whatever order the collection call used.
            result.TopSellerProductDtos = getProductCollectionResult.ProductDtos.OrderBy(o => topSellerProductDtos.Select(p => p.Id).ToList().IndexOf(o.Id)).ToList();

            return result;
        }

        private List<ProductDto> ApplyPoolSizeAndSort(GetTopSellerProductsParameter parameter, GetTopSellerProductsResult result)
        {
            List<ProductDto> topSellerProductDtos = result.ProductDtosPool;
            if (this.widgetSettings.EnableRandomizedDynamicProductRecommendations && !parameter.DisableRandom)
            {
                var random = new Random();
                // Ordering by a fresh random number for each element shuffles the whole pool. For
                // example, a pool of 30 with MaxResults 8 yields a random 8 of the 30, while
                // without randomization it yields the first 8 in score order.
                topSellerProductDtos = topSellerProductDtos.OrderBy(o => random.Next()).ToList();
            }

            topSellerProductDtos = topSellerProductDtos.Take(result.MaxResults).ToList();
            return topSellerProductDtos;
        }

        private static GetProductCollectionParameter CreateGetProductCollectionParameter(
            GetTopSellerProductsParameter parameter,
            List<ProductDto> topSellerProductDtos)
        {
            var getProductCollectionParameter = new GetProductCollectionParameter
            {
                ProductIds = topSellerProductDtos.Select(o => o.Id).ToList(),
                ExcludeFromRecommendationsByCategory = true,
                GetBrand = parameter.GetBrand
            };

            // A brand filter is passed on only when the caller gave a BrandId, and brand URLs are
            // requested only in that case.
            if (parameter.BrandId.HasValue)
            {
                getProductCollectionParameter.BrandIds = new List<Guid> {parameter.BrandId.Value};
                getProductCollectionParameter.MakeBrandUrls = parameter.MakeBrandUrls;
            }

            return getProductCollectionParameter;
        }
    }
}
