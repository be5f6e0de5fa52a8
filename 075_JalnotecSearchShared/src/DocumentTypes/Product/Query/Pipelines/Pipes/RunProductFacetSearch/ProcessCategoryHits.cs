/*
 * Turns category aggregation hits into the facet list for a "Category" facet search. The facet
 * processor builds category entries from result.AggregationHits, and an optional CategoryId
 * narrows them to that single category. They are then sorted by ShortDescription in the requested
 * direction and mapped to GenericFacetDto items with Id, Name and Count.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [Dependency(typeof(IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>), Key = "ProcessCategoryHits", Priority = 1)]
    public sealed class ProcessCategoryHits : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Order 1000 makes this the first of the three hit-processing pipes.
        /// </summary>
        public int Order { get { return 1000; } }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // Other search types return at once, leaving ProductFacetSearchResult to the other
            // hit-processing pipes.
            if (parameter.ProductFacetSearchParameter.SearchType != "Category")
            {
                return result;
            }

            // CategoryId is handed to the processor and then applied again as a filter below, so
            // only entries with exactly that id remain.
            var categoryHits = result.ProductSearchFacetProcessor.ProcessCategoryFacets(result.AggregationHits, parameter.ProductFacetSearchParameter.CategoryId);
            // When CategoryId is null there is no filtering and every processed category is kept.
            if (parameter.ProductFacetSearchParameter.CategoryId is not null)
            {
                categoryHits = categoryHits.Where(o => o.CategoryId == parameter.ProductFacetSearchParameter.CategoryId).ToList();
            }

            // With SortAscending false, the names "Bolts", "Nuts", "Washers" come out as
            // "Washers", "Nuts", "Bolts".
            var sortedResult = parameter.ProductFacetSearchParameter.SortAscending
                                   ? categoryHits.OrderBy(o => o.ShortDescription)
                                   : categoryHits.OrderByDescending(o => o.ShortDescription);
            // CategoryId becomes Id and ShortDescription becomes Name, so the facets are ordered
            // by display name, not by count.
            result.ProductFacetSearchResult = new ProductFacetSearchResult
                                                  {
                                                      Facets = sortedResult.Select(o => new GenericFacetDto
                                                                   {
                                                                       Id = o.CategoryId,
                                                                       Name = o.ShortDescription,
                                                                       Count = o.Count
                                                                   })
                                                          .ToList()
                                                  };

            return result;
        }
    }
}
