/*
 * Merges the brand and product-line filters from FormBrandFilters with the form product filter
 * into the single CombinedFilter that FormAggregation uses.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class CombineFilters : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order
        {
            get { return 500; }
        }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // With one or more filters, the form filter is appended to the AllFilters list itself
            // and everything is joined with AND. For example, 2 brand filters become a 3-clause
            // boolean query.
            if (result.AllFilters != null && result.AllFilters.Count > 0)
            {
                result.AllFilters.Add(result.FormProductFilterResult.CombinedFilter);
                result.CombinedFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(result.AllFilters, Operation.And);
            }
            else
            {
                // With a null or empty AllFilters list, the form filter is used directly and no
                // boolean wrapper is built.
                result.CombinedFilter = result.FormProductFilterResult.CombinedFilter;
            }

            return result;
        }
    }
}
