/*
 * Converts the "categories" aggregation of the aggregation search into category facet DTOs,
 * passing the requested CategoryId to the facet processor. CategoryDtos is left untouched when
 * there is no aggregation response or ToHitsTuples yields null.
 */
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessCategoryAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 2000;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var nestAggs = result.AggregationSearchResponse?.Aggs;

            var categoryAggs = nestAggs?.ToHitsTuples("categories");

            if (categoryAggs == null)
            {
                return result;
            }

            // Unlike the brand and product line pipes, this pipe sets no Selected flag itself; the
            // requested category id goes to ProcessCategoryFacets instead.
            result.ProductSearchResult.CategoryDtos = result.ProductSearchFacetProcessor.ProcessCategoryFacets(categoryAggs, parameter.ProductSearchParameter.CategoryId);

            return result;
        }
    }
}
