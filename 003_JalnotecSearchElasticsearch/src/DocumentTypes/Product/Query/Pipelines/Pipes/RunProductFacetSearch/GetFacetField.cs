/*
 * Maps the requested facet search type to the indexed field that the terms aggregation groups on.
 * It stores the field as FacetField for FormAggregation. Any other value, null included, ends the
 * pipeline with a CriticalError result.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class GetFacetField : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order
        {
            get { return 600; }
        }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // The matches are case-sensitive and exact. For example, "brand" matches no case and
            // falls through to the error.
            switch (parameter.ProductFacetSearchParameter.SearchType)
            {
                case "Brand":
                    result.FacetField = "BrandFacet";
                    return result;
                case "BrandFirstCharacter":
                    result.FacetField = "BrandNameFirstCharacter";
                    return result;
                case "ProductLine":
                    result.FacetField = "ProductLineFacet";
                    return result;
                case "Category":
                    result.FacetField = "Categories";
                    return result;
            }

            // Reached for any SearchType without a case, so FacetField stays unset and the later
            // pipes get an error result instead.
            return
                PipelineHelper.CreateErrorPipelineResult<RunProductFacetSearchResult>(
                            result, SubCode.CriticalError, "unhandled ProductFacetSearchType");
        }
    }
}
