/*
 * Adds a term aggregation over the brand facet field to a faceted product search, so brand counts
 * come back with the results. It reads FormProductFilterResult from the shared result, so that
 * must already be set; the product filter pipe has Order 1300, below this pipe's 1500. The
 * aggregation and its filter are stored on BrandAggregation and also registered in AllAggregations
 * under the brands key.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    /// <summary>
    /// Forms the brand aggregation for getting counts
    /// </summary>
    [DependencyName("Form Brand Aggregation")]
    public sealed class FormBrandAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
    {
        private CatalogGeneralSettings _catalogGeneralSettings;

        public FormBrandAggregation(CatalogGeneralSettings catalogGeneralSettings)
        {
            this._catalogGeneralSettings = catalogGeneralSettings;
        }

        public const string BrandAggregationKey = "brands";

        public int Order => 1500;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Nothing is added when faceting is off or brands are disabled in catalog settings,
            // and BrandAggregation is left untouched.
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !this._catalogGeneralSettings.EnableBrands)
            {
                return result;
            }

            // The brand filter is left out, so brand counts are narrowed by every other active
            // filter but not by the brands already picked; null filters are dropped too.
            var filtersToUse = GetFiltersWithoutBrandFilter(result.FormProductFilterResult);

            var brandAggregationFilter = result.SearchQueryBuilder.MakeBooleanQuery(filtersToUse);

            result.BrandAggregation = f => f
                .WithFilter(fd => brandAggregationFilter)
                .WithAggregations(ad => ad.WithTerm(BrandAggregationKey, cd => cd.WithField(nameof(ISearchProductObject.BrandFacet).ToCamelCase()).WithSize(parameter.MaximumCategoryFacets)));

            // Return to search pipeline
            result.AllAggregations.Add(BrandAggregationKey, result.BrandAggregation);
            return result;
        }

        private static List<SearchQuery> GetFiltersWithoutBrandFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult
                .AllFilters
                .Where(o => !(o == formProductFilterResult.BrandFilter))
                .Where(o => o != null)
                .ToList();
        }
    }
}
