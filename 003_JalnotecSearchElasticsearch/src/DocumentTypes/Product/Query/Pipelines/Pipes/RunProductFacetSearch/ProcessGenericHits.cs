/*
 * For facet searches of type "Brand" or "ProductLine", processes the aggregation hits into generic
 * facets and puts them on the facet search result. Every other search type leaves the result
 * unchanged.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [DependencyName(nameof(ProcessGenericHits))]
    public sealed class ProcessGenericHits : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order => 1200;

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            switch (parameter.ProductFacetSearchParameter.SearchType)
            {
                // Both search types share one processing path, so the first case label falls
                // through to the second.
                case "Brand":
                case "ProductLine":
                    List<GenericFacetDto> genericFacets = result.ProductSearchFacetProcessor.ProcessGenericFacets(result.AggregationHits);

                    result.ProductFacetSearchResult = new ProductFacetSearchResult
                    {
                        Facets = genericFacets
                    };
                    break;
                // Other types, such as "Category" and "BrandFirstCharacter", are handled by the
                // pipes ordered before this one, and whatever those pipes set stays in place.
                default:
                    break;
            }

            return result;
        }
    }
}
