/*
 * Maps the facet search type string to the index field the facet aggregation runs on, storing it
 * in FacetField for FormAggregation.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class GetFacetField : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order => 600;

        public RunProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductFacetSearchParameter parameter,
            RunProductFacetSearchResult result)
        {
            // Matching is exact and case-sensitive: "Category" selects the Categories field, while
            // "category" falls through to the default.
            switch (parameter.ProductFacetSearchParameter.SearchType)
            {
                case "Brand":
                    result.FacetField = "BrandFacet";
                    break;

                case "BrandFirstCharacter":
                    result.FacetField = "BrandNameFirstCharacter";
                    break;

                case "ProductLine":
                    result.FacetField = "ProductLineFacet";
                    break;

                case "Category":
                    result.FacetField = "Categories";
                    break;

                // Any other value, including null, returns an error result without assigning
                // FacetField.
                default:
                    return result.CreateErrorPipelineResult(SubCode.Exception, "unhandled ProductFacetSearchType");
            }

            return result;
        }
    }
}
