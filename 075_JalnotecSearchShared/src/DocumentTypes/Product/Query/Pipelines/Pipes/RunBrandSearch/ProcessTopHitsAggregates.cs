/*
 * Builds the brand search DTO list from the top-hits groups. For each group it takes the first hit
 * and maps its product's brand and product-line fields, plus the hit score, into a
 * BrandSearchResultDto. When there are no groups it stores an empty brand list and sets
 * ExitPipeline.
 */
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class ProcessTopHitsAggregates : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 1200;

        public RunBrandSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunBrandSearchParameter parameter,
            RunBrandSearchResult result)
        {
            if (result.TopHitsAggregates == null)
            {
                result.BrandSearchResult.Brands = new List<BrandSearchResultDto>();
                result.ExitPipeline = true;

                return result;
            }

            var searchResultDtos = new List<BrandSearchResultDto>();

            // FirstOrDefault yields null for an empty group and OfType drops null values, so empty
            // or null groups contribute no hit.
            foreach (var hit in result.TopHitsAggregates.Select(aggregate => aggregate?.Hits().FirstOrDefault()).OfType<ISearchHit<ISearchProductObject>>())
            {
                var product = hit.Source;
                // A hit without a source aborts the step with a NotFound error and discards the
                // DTOs built so far; a product without a BrandId is merely skipped.
                if (product == null)
                {
                    return result.CreateErrorPipelineResult(SubCode.NotFound, "null product");
                }

                if (product.BrandId == null)
                {
                    continue;
                }

                searchResultDtos.Add(new BrandSearchResultDto
                {
                    Id = product.BrandId.Value,
                    Name = product.BrandName,
                    Score = hit.Score,
                    UrlSegment = product.BrandUrlSegment,
                    ProductLineName = product.ProductLineName,
                    ProductLineId = product.ProductLineId,
                    ProductLineUrlSegment = product.ProductLineUrlSegment,
                });
            }

            // Count is the number of groups, not of DTOs: three groups where one is empty and one
            // lacks a BrandId give Count 3 but a single brand.
            result.BrandSearchResult.Count = result.TopHitsAggregates.Count();
            result.BrandSearchResult.Brands = searchResultDtos;

            return result;
        }
    }
}
