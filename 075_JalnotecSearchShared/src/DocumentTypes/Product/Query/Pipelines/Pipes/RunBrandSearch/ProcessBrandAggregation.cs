/*
 * Turns the brand aggregation response into one top-hits group per aggregated brand term. Each
 * group holds the response hits whose BrandProductLineFacet or BrandFacet equals that term. A
 * missing or empty aggregation sets ExitPipeline, and missing term tuples leave TopHitsAggregates
 * untouched.
 */
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class ProcessBrandAggregation : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 1100;

        public RunBrandSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunBrandSearchParameter parameter,
            RunBrandSearchResult result)
        {
            var brandNameAggregationContainer = result.AggregationSearchResponse?.Aggregations;
            if (brandNameAggregationContainer == null || brandNameAggregationContainer.Any() == false)
            {
                result.ExitPipeline = true;

                return result;
            }

            // Looks up the tuples under the key "brandName" first and falls back to the
            // camel-cased BrandFacet key only when that lookup returns null.
            var aggregateToHitsTuples =
                result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples("brandName") ??
                result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples(
                    "BrandFacet".ToCamelCase());

            if (aggregateToHitsTuples == null)
            {
                return result;
            }

            var hits = result.AggregationSearchResponse.Hits;

            // Select and Where are deferred, so the groups are recomputed against the hits each
            // time TopHitsAggregates is enumerated.
            result.TopHitsAggregates = aggregateToHitsTuples.Select(a => new SearchTopHitsAggregate<ISearchProductObject>
            {
                Items = hits.Where(hit => hit.Source.BrandProductLineFacet == a.Item1 || hit.Source.BrandFacet == a.Item1),
            });

            return result;
        }
    }
}
