/*
 * For facet searches of type "Category", converts the aggregation hits into category facets and
 * can narrow them to one category. It sorts them by short description and maps each to a generic
 * facet with id, name and count.
 */
using System.Linq;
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
    [DependencyName(nameof(ProcessCategoryHits))]
    public sealed class ProcessCategoryHits : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order => 1000;

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            if (parameter.ProductFacetSearchParameter.SearchType != "Category")
            {
                return result;
            }

            var categoryFacets = result.ProductSearchFacetProcessor.ProcessCategoryFacets(result.AggregationHits);

            // When a category id is given, only facets with that exact id are kept; if none match,
            // the result holds an empty facet list.
            if (parameter.ProductFacetSearchParameter.CategoryId != null)
            {
                categoryFacets = categoryFacets.Where(o => o.CategoryId == parameter.ProductFacetSearchParameter.CategoryId).ToList();
            }

            // SortAscending picks ascending or descending order on ShortDescription. For example,
            // "Bolts" and "Anchors" come out as "Anchors", "Bolts" when ascending and the other
            // way round when not.
            var orderedFacets = parameter.ProductFacetSearchParameter.SortAscending
                ? categoryFacets.OrderBy(o => o.ShortDescription)
                : categoryFacets.OrderByDescending(o => o.ShortDescription);

            // Id is taken from CategoryId and Name from ShortDescription, so the facets have the
            // same GenericFacetDto type that the brand and product line facets use.
            result.ProductFacetSearchResult = new ProductFacetSearchResult
            {
                Facets = orderedFacets.Select(o => new GenericFacetDto { Id = o.CategoryId, Name = o.ShortDescription, Count = o.Count }).ToList(),
            };

            return result;
        }
    }
}
