/*
 * Folds every keyed aggregation collected in result.AllAggregations into the single
 * result.CombinedAggregation, but only when faceted searches are requested. Its Order of 2100 is
 * above that of the pipes here that add aggregations (1700, 1800), so when pipes run in ascending
 * Order those pipes have already run.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class CombineAggregations : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2100;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (!parameter.ProductSearchParameter.DoFacetedSearches)
            {
                return result;
            }

            // Entries with a null key are skipped, and each remaining one is chained on by
            // reassigning the value that WithFilter returns.
            foreach (var aggregation in result.AllAggregations.Where(o => o.Key != null))
            {
                result.CombinedAggregation = result.CombinedAggregation.WithFilter(aggregation.Key, aggregation.Value);
            }

            return result;
        }
    }
}
