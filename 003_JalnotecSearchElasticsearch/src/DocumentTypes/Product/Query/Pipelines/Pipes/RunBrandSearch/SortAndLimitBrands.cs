/*
 * Orders brand results by score and caps them at MaximumNumber. It runs at order 1300, before
 * ProcessProductLines.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class SortAndLimitBrands : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 1300;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            if (result.BrandSearchResult?.Brands == null)
            {
                return result;
            }

            // When the list already fits within MaximumNumber, it is only sorted by score,
            // descending, and the deferred Take removes nothing.
            if (parameter.MaximumNumber >= result.BrandSearchResult.Brands.Count())
            {
                result.BrandSearchResult.Brands = result.BrandSearchResult.Brands.OrderByDescending(o => o.Score).Take(parameter.MaximumNumber);
            }
            else
            {
                // If product lines are enabled and any result has one, the list is sorted but not
                // cut. ProcessProductLines cuts it after merging duplicate brand and line pairs,
                // so 12 results with a maximum of 10 all stay here.
                if (parameter.ProductLinesEnabled && result.BrandSearchResult.Brands.Any(o => !o.ProductLineName.IsBlank()))
                {
                    result.BrandSearchResult.Brands = result.BrandSearchResult.Brands.OrderByDescending(o => o.Score);
                    return result;
                }

                var toList = result.BrandSearchResult.Brands.ToList();
                var outList = new System.Collections.Generic.List<BrandSearchResultDto>();
                // A selection loop picks the top MaximumNumber results by taking the highest score
                // each round. Only a strictly higher score replaces the candidate, so ties go to
                // the earlier item: scores 3, 5, 5, 1 with a maximum of 2 give the first 5, then
                // the second.
                while (outList.Count < parameter.MaximumNumber && toList.Count > 0)
                {
                    var largest = toList.First();
                    foreach (var x in toList)
                    {
                        if (x.Score > largest.Score)
                        {
                            largest = x;
                        }
                    }

                    outList.Add(largest);
                    toList.Remove(largest);
                }

                // This branch stores a materialized list, while the other branches store deferred
                // sequences.
                result.BrandSearchResult.Brands = outList;
            }

            return result;
        }
    }
}
