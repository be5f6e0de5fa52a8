/*
 * Maps the "productlines" aggregation of the aggregation search to product line facet DTOs through
 * the generic facet processor. It then flags the product lines the caller already filters by. The
 * step is skipped when the aggregation search produced no response or ToHitsTuples yields null.
 */
using System.Linq;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Search.Dtos;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessProductLineAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 2075;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Null when PerformAggregationSearch was skipped, so the chain below yields null too.
            var nestAggs = result.AggregationSearchResponse?.Aggs;

            var productLineAggs = nestAggs?.ToHitsTuples("productlines");

            if (productLineAggs == null)
            {
                return result;
            }

            result.ProductSearchResult.ProductLineDtos = result.ProductSearchFacetProcessor.ProcessGenericFacets(productLineAggs);

            result.ProductSearchResult.ProductLineDtos.ForEach(
                o => o.Selected = parameter.ProductSearchParameter.ProductLineIds != null && parameter.ProductSearchParameter.ProductLineIds.Contains(o.Id));

            return result;
        }
    }
}
