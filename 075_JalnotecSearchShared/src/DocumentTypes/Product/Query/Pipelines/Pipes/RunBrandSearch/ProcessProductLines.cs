/*
 * Cleans up product line data on brand results and then removes duplicates. Product line details
 * are kept only when product lines are enabled and a criteria word appears in the line name.
 * Otherwise they are cleared, the list is grouped by brand id and product line id, and it is cut
 * to MaximumNumber. At Order 1400 its Order is above SortAndLimitBrands.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class ProcessProductLines : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get
            {
                return 1400;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // Nothing happens without criteria, without brands, or when no brand has a product
            // line name.
            if (parameter.Criteria == null || result.BrandSearchResult?.Brands == null || result.BrandSearchResult.Brands.All(o => string.IsNullOrEmpty(o.ProductLineName)))
            {
                return result;
            }

            // Trimmed criteria are split on single spaces, so "red widget" gives the words red and
            // widget.
            string[] criteriaArray = parameter.Criteria.Trim().Split(' ');
            foreach (var brandResult in result.BrandSearchResult.Brands)
            {
                if (parameter.ProductLinesEnabled && criteriaArray.Any(o => brandResult.ProductLineName.ContainsIgnoreCase(o)))
                {
                    continue;
                }

                // Clearing all three fields gives a brand with an unmatched product line the same
                // null ProductLineId as its plain brand entry.
                brandResult.ProductLineId = null;
                brandResult.ProductLineName = null;
                brandResult.ProductLineUrlSegment = null;
            }

            // For example, brand 1 with lines A and B, neither matching the criteria, becomes two
            // (1, null) entries, and only the first is kept. GroupBy keeps first-appearance order,
            // so the earlier score order survives.
            result.BrandSearchResult.Brands = result.BrandSearchResult.Brands
                .GroupBy(o => new { o.Id, o.ProductLineId })
                .Select(o => o.First())
                .Take(parameter.MaximumNumber)
                .ToList();

            return result;
        }
    }
}
