/*
 * For facet searches of type "BrandFirstCharacter", turns the aggregation hits into string facets
 * and stores them as the facet search result. Any other search type passes through untouched.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [DependencyName(nameof(ProcessBrandFirstCharacterHits))]
    public sealed class ProcessBrandFirstCharacterHits : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Order 1100 sits between ProcessCategoryHits (1000) and ProcessGenericHits (1200). Each
        /// of these acts on a different search type, so for any request at most one of them writes
        /// ProductFacetSearchResult.
        /// </summary>
        public int Order => 1100;
        
        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // The string comparison is ordinal and case-sensitive, so "brandfirstcharacter" does
            // not match.
            if (parameter.ProductFacetSearchParameter.SearchType != "BrandFirstCharacter")
            {
                return result;
            }

            var genericFacets = result.ProductSearchFacetProcessor.ProcessStringFacets(result.AggregationHits);

            result.ProductFacetSearchResult = new ProductFacetSearchResult
            {
                Facets = genericFacets,
            };

            return result;
        }
    }
}
