/*
 * Adds a term aggregation over the product line facet field to a faceted product search, so
 * product line counts come back with the results. Like the brand aggregation, it reads
 * FormProductFilterResult from the shared result. It stores its aggregation both on
 * ProductLineAggregation and in AllAggregations, here under the productlines key.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System.Collections.Generic;
using Jalnotec.Search.Shared.Model.Aggregation;
using System.Linq;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    /// <summary>
    /// Forms the product line aggregation for getting counts
    /// </summary>
    [DependencyName("Form Product Line Aggregation")]
    public sealed class FormProductLineAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
    {
        private CatalogGeneralSettings _catalogGeneralSettings;

        public FormProductLineAggregation(CatalogGeneralSettings catalogGeneralSettings)
        {
            this._catalogGeneralSettings = catalogGeneralSettings;
        }

        public const string ProductLineAggregationKey = "productlines";

        public int Order => 1600;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The gate is the EnableBrands catalog setting, the same one the brand pipe checks, so
            // turning brands off also drops product line counts.
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !this._catalogGeneralSettings.EnableBrands)
            {
                return result;
            }

            // Only the product line filter and null entries are dropped, so counts reflect every
            // other active filter, including a selected brand.
            var filtersToUse = GetFiltersWithoutProductLineFilter(result.FormProductFilterResult);

            var productLineAggregationFilter = result.SearchQueryBuilder.MakeBooleanQuery(filtersToUse);

            // The bucket count is capped at MaximumCategoryFacets, the same limit used for
            // categories and brands.
            result.ProductLineAggregation = f => f
                .WithFilter(fd => productLineAggregationFilter)
                .WithAggregations(ad => ad.WithTerm(ProductLineAggregationKey, cd => cd.WithField(nameof(ISearchProductObject.ProductLineFacet).ToCamelCase())
                .WithSize(parameter.MaximumCategoryFacets)));

            // Return to search pipeline
            result.AllAggregations.Add(ProductLineAggregationKey, result.ProductLineAggregation);
            return result;
        }

        private static List<SearchQuery> GetFiltersWithoutProductLineFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult
                .AllFilters
                .Where(o => !(o == formProductFilterResult.ProductLineFilter))
                .Where(o => o != null)
                .ToList();
        }
    }
}
