/*
 * Builds the list of products bought together with a given set of products, ranked by their summed
 * weighted score. Match rows whose source product is in the input are grouped by matched product,
 * and matched products that are themselves in the input are left out. The ranked ids are read one
 * page at a time and loaded through the product service, which may drop some ids. Pages therefore
 * keep being read until enough products are collected or the ranking runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetAlsoPurchasedProducts
{
    public sealed class GetAlsoPurchasedProducts : IPipe<GetAlsoPurchasedProductsParameter, GetAlsoPurchasedProductsResult>, IDependency
    {
        private readonly IProductService productService;
        private readonly StorefrontApiSettings storefrontApiSettings;

        public GetAlsoPurchasedProducts(
            IProductService productService,
            StorefrontApiSettings storefrontApiSettings)
        {
            this.productService = productService;
            this.storefrontApiSettings = storefrontApiSettings;
        }

        public int Order => 100;

        public GetAlsoPurchasedProductsResult Execute(IUnitOfWork unitOfWork, GetAlsoPurchasedProductsParameter parameter, GetAlsoPurchasedProductsResult result)
        {
            // Null or empty input returns the result unchanged, so AlsoPurchasedProducts is never
            // set.
            if (parameter.ProductIds == null || !parameter.ProductIds.Any())
                return result;
            // The grouped query is deferred, so each pass of the loop runs it again with a new
            // Skip.
            var matchesByProduct = unitOfWork.GetRepository<ProductAlsoPurchasedWith>().GetTableAsNoTracking().WhereContains(o => o.ProductId, parameter.ProductIds).WhereNotContains(o => o.MatchProductId, parameter.ProductIds).GroupBy(o => o.MatchProductId);
            // A MaxResults of zero or less falls back to the default page size, and any value is
            // capped at 25. For example, 0 with a default of 10 gives 10, and 40 gives 25.
            var maxResults = parameter.MaxResults > 0 ? parameter.MaxResults : storefrontApiSettings.DefaultPageSize;
            if (maxResults > 25)
                maxResults = 25;
            var productDtoList = new List<ProductDto>();
            var pageIndex = 0;
            while (true)
            {
                // Ties on score are broken by descending product id, so paging with Skip and Take
                // walks a fixed order.
                var pageProductIds = matchesByProduct.Select(o => new
                {
                    MatchProductId = o.Key,
                    WeightedScore = o.Sum(p => p.WeightedScore)
                }).OrderByDescending(o => o.WeightedScore).ThenByDescending(o => o.MatchProductId).Select(o => o.MatchProductId).Skip(pageIndex * maxResults).Take(maxResults).ToList();
                if (pageProductIds.Any())
                {
                    var productCollectionResult = productService.GetProductCollection(new GetProductCollectionParameter()
                    {
                        ProductIds = pageProductIds,
                        ExcludeFromRecommendationsByCategory = true,
                        GetBrand = true
                    });
                    if (productCollectionResult.ResultCode == ResultCode.Success)
                    {
                        // The join starts from the ranked ids, so it keeps ranking order and drops
                        // ids the service returned no product for. With maxResults 10, page 0
                        // might yield 7 products and page 1 yield 6; the total of 13 is then cut
                        // to the first 10.
                        productDtoList.AddRange(pageProductIds.Join(productCollectionResult.ProductDtos, id => id, productDto => productDto.Id, (id, productDto) => productDto));
                        if (productDtoList.Count >= maxResults)
                        {
                            productDtoList = productDtoList.Take(maxResults).ToList();
                            break;
                        }
                        ++pageIndex;
                    }
                    else
                    {
                        // A NotFound page is skipped and the next page is read. Any other failure
                        // ends the pipe with an error result carrying that subcode and message.
                        if (productCollectionResult.SubCode == SubCode.NotFound)
                        {
                            ++pageIndex;
                            continue;
                        }
                        return PipelineHelper.CreateErrorPipelineResult<GetAlsoPurchasedProductsResult>(result, productCollectionResult.SubCode, productCollectionResult.Message);
                    }
                }
                else
                    break;
            }
            result.AlsoPurchasedProducts = productDtoList;
            return result;
        }
    }
}
