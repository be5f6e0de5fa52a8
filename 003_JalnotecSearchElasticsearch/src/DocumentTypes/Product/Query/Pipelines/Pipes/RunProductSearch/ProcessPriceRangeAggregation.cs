/*
 * Turns the "prices" aggregation of the aggregation search response into the price range facet of
 * the product search result, with int.MaxValue passed as the processor's second argument.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessPriceRangeAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2200;

        public RunProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductSearchParameter parameter,
            RunProductSearchResult result)
        {
            List<Tuple<string, long>> priceValueTuples = result.AggregationSearchResponse?.Aggs?.ToHitsTuples("prices");

            // A null tuple list, including one from a missing response or aggregation set, leaves
            // PriceRangeDto unchanged.
            if (priceValueTuples == null)
            {
                return result;
            }

            result.ProductSearchResult.PriceRangeDto = result.ProductSearchFacetProcessor.ProcessPriceRangeFacets(priceValueTuples, int.MaxValue);

            return result;
        }
    }
}
