/*
 * Builds the category facet aggregation for a product search as one pipe of the run-product-search
 * pipeline. It reads FormProductFilterResult, which the FormProductFilter pipe (Order 1000) fills,
 * so that pipe must have run first. The pipe does nothing when faceting is off. It also does
 * nothing when there is no search text, no brand and no subcategory inclusion. Otherwise it
 * combines the chosen filters into one boolean query and wraps a terms aggregation over categories
 * in a filter aggregation built on that query. It stores the result on CategoryAggregation and in
 * AllAggregations under "categories".
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormCategoryAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string CategoryAggregationKey = "categories";

        public int Order => 1100;

        public RunProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductSearchParameter parameter,
            RunProductSearchResult result)
        {
            if (!parameter.ProductSearchParameter.DoFacetedSearches)
            {
                return result;
            }

            // All three conditions must hold for this early return: blank search criteria, brand
            // ids null or empty, and subcategories not included.
            if (parameter.ProductSearchParameter.SearchCriteria.IsBlank()
                && (parameter.ProductSearchParameter.BrandIds == null
                    || parameter.ProductSearchParameter.BrandIds.Count == 0)
                && !parameter.ProductSearchParameter.IncludeSubcategories)
            {
                return result;
            }

            // With subcategories included, every filter applies, the category filter too.
            // Otherwise the category filter is left out, so the counts cover every category the
            // other filters allow.
            var filters = parameter.ProductSearchParameter.IncludeSubcategories
                ? result.FormProductFilterResult.AllFilters
                : GetFiltersWithoutCategoryFilter(result.FormProductFilterResult);
            var categoryAggregationFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(filters);
            result.CategoryAggregation = f =>
                f.Filter(
                    fd => categoryAggregationFilter)
                    .Aggregations(
                        ad => ad.Terms(CategoryAggregationKey, tt => tt.Field("Categories".ToCamelCase())
                            .Size(parameter.MaximumCategoryFacets)));
            // Dictionary.Add throws if "categories" is already a key, so this may run only once
            // per result.
            result.AllAggregations.Add(CategoryAggregationKey, result.CategoryAggregation);

            return result;
        }

        /// <summary>
        /// Returns a new list without the entry equal to CategoryFilter and without null entries,
        /// leaving AllFilters itself unchanged.
        /// </summary>
        internal static List<QueryContainer> GetFiltersWithoutCategoryFilter(
            FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult.AllFilters
                .Where(o => o != formProductFilterResult.CategoryFilter)
                .Where(o => o != null)
                .ToList();
        }
    }
}
