/*
 * Adds a term aggregation over the categories field to a faceted product search. It reads
 * FormProductFilterResult, which the product filter pipe sets at Order 1300. The aggregation is
 * stored on CategoryAggregation and in AllAggregations under the categories key. Which filters
 * apply to the aggregation depends on whether subcategories are included.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    /// <summary>
    /// Forms the category aggregation for getting counts
    /// </summary>
    [DependencyName("Form Category Aggregation")]
    public sealed class FormCategoryAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
    {
        public const string CategoryAggregationKey = "categories";

        public int Order => 1400;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (!parameter.ProductSearchParameter.DoFacetedSearches)
            {
                return result;
            }

            // The aggregation is skipped only when the search text is blank, no brand ids are
            // given and IncludeSubcategories is false; search text, a brand id or
            // IncludeSubcategories true is each enough to keep it.
            if (parameter.ProductSearchParameter.SearchCriteria.IsBlank())
            {
                if (parameter.ProductSearchParameter.BrandIds == null || parameter.ProductSearchParameter.BrandIds.Count == 0)
                {
                    if (parameter.ProductSearchParameter.IncludeSubcategories == false)
                    {
                        return result;
                    }
                }
            }

            // With IncludeSubcategories, the full AllFilters list is used as it is, category
            // filter included; otherwise the category filter and nulls are removed, so counts
            // cover categories beside the selected one.
            var filtersToUse = parameter.ProductSearchParameter.IncludeSubcategories ? result.FormProductFilterResult.AllFilters : GetFiltersWithoutCategoryFilter(result.FormProductFilterResult);

            var categoryAggregationFilter = result.SearchQueryBuilder.MakeBooleanQuery(filtersToUse);

            // WithSize caps the number of category buckets at MaximumCategoryFacets.
            result.CategoryAggregation = f => f
                .WithFilter(fd => categoryAggregationFilter)
                .WithAggregations(ad => ad.WithTerm(CategoryAggregationKey, cd => cd.WithField(nameof(ISearchProductObject.Categories).ToCamelCase()).WithSize(parameter.MaximumCategoryFacets)));

            // Return to search pipeline
            result.AllAggregations.Add(CategoryAggregationKey, result.CategoryAggregation);
            return result;
        }

        internal static List<SearchQuery> GetFiltersWithoutCategoryFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult
                .AllFilters
                .Where(o => !(o == formProductFilterResult.CategoryFilter))
                .Where(o => o != null)
                .ToList();
        }
    }
}
