/*
 * Turns the "brands" aggregation from the aggregation search into brand facet DTOs. The brands the
 * caller already filters by are marked as selected. Nothing changes when there is no aggregation
 * response or ToHitsTuples yields null.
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
    public sealed class ProcessBrandAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 2050;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The null-conditional access covers a skipped aggregation search, which leaves no
            // response.
            var nestAggs = result.AggregationSearchResponse?.Aggs;

            var brandAggs = nestAggs?.ToHitsTuples("brands");

            if (brandAggs == null)
            {
                return result;
            }

            result.ProductSearchResult.BrandDtos = result.ProductSearchFacetProcessor.ProcessGenericFacets(brandAggs);

            // Selected is true only when BrandIds is non-null and contains the DTO's Id. For
            // example, BrandIds {5} marks brand 5 as selected and every other brand as not
            // selected.
            result.ProductSearchResult.BrandDtos.ForEach(
                o => o.Selected = parameter.ProductSearchParameter.BrandIds != null && parameter.ProductSearchParameter.BrandIds.Contains(o.Id));

            return result;
        }
    }
}
