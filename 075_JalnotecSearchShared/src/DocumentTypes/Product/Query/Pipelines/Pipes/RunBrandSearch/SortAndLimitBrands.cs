/*
 * Orders brand results by score, highest first, and limits them to MaximumNumber where it can.
 * There are three paths. If the limit covers every result, the results are simply sorted. If
 * product lines are enabled and some result has a product line name, they are sorted without a
 * limit. Otherwise a selection loop picks the top MaximumNumber results.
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

    public sealed class SortAndLimitBrands : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get
            {
                return 1300;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            if (result.BrandSearchResult?.Brands == null)
            {
                return result;
            }

            // Here Take cannot drop anything, because the count is already within the limit. The
            // OrderByDescending query is deferred until it is enumerated.
            if (parameter.MaximumNumber >= result.BrandSearchResult.Brands.Count())
            {
                result.BrandSearchResult.Brands = result.BrandSearchResult.Brands.OrderByDescending(o => o.Score).Take(parameter.MaximumNumber);
                return result;
            }

            // This path sorts without a limit. ProcessProductLines applies Take(MaximumNumber)
            // after grouping, because merging product lines can shrink the list first.
            if (parameter.ProductLinesEnabled && result.BrandSearchResult.Brands.Any(o => !o.ProductLineName.IsBlank()))
            {
                result.BrandSearchResult.Brands = result.BrandSearchResult.Brands.OrderByDescending(o => o.Score);
            }
            else
            {
                var querableList = result.BrandSearchResult.Brands.ToList();
                var sortedList = new System.Collections.Generic.List<Jalnotec.Core.Plugins.Search.Dtos.BrandSearchResultDto>();
                // Each pass finds the highest score left, moves it to sortedList and removes it
                // from querableList. The loop stops at MaximumNumber items or when no results are
                // left, and a MaximumNumber of 0 returns an empty list.
                while (sortedList.Count < parameter.MaximumNumber && querableList.Count > 0)
                {
                    var highest = querableList.First();
                    foreach (var brandResult in querableList)
                    {
                        // The comparison is strict, so ties go to the earliest entry. With scores
                        // [2, 5, 5, 1] and a limit of 2, the first 5 is picked, then the second 5.
                        if (brandResult.Score > highest.Score)
                        {
                            highest = brandResult;
                        }
                    }

                    sortedList.Add(highest);
                    querableList.Remove(highest);
                }

                result.BrandSearchResult.Brands = sortedList;
            }

            return result;
        }
    }
}
