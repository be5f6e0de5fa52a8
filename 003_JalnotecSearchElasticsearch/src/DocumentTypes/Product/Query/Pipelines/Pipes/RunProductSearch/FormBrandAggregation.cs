/*
 * Adds the brand facet aggregation to the product search result when faceting is requested and
 * brands are enabled in the catalog settings. The aggregation is filtered by every active product
 * filter except the brand filter. Because the brand selection is left out, the counts still show
 * the other brands a shopper could switch to. The delegate is stored on BrandAggregation and also
 * registered in AllAggregations under BrandAggregationKey.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Plugins.Search.ElasticEntity;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Indexing.Interfaces.Utilities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using System.Collections.Generic;
    using System.Linq;

    public sealed class FormBrandAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Injected catalog settings; only EnableBrands is read here.
        /// </summary>
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public const string BrandAggregationKey = "brands";

        public FormBrandAggregation(CatalogGeneralSettings catalogGeneralSettings)
        {
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public int Order
        {
            get
            {
                return 1150;
            }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !catalogGeneralSettings.EnableBrands)
            {
                return result;
            }

            var filters = GetFiltersWithoutBrandFilter(result.FormProductFilterResult);

            var brandAggregationFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.And);

            // The brand bucket count is capped by MaximumCategoryFacets; no brand-specific limit
            // is used.
            result.BrandAggregation = (FilterAggregationDescriptor<ElasticsearchProduct> f) => f.Filter(fd => brandAggregationFilter).Aggregations(ad => ad.Terms(BrandAggregationKey, tt => tt.Field("brandFacet".ToCamelCase()).Size(parameter.MaximumCategoryFacets)));
            result.AllAggregations.Add(BrandAggregationKey, result.BrandAggregation);

            return result;
        }

        /// <summary>
        /// Removes the brand filter and any nulls from AllFilters; if nothing remains,
        /// MakeBooleanQuery receives an empty list.
        /// </summary>
        private static List<QueryContainer> GetFiltersWithoutBrandFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult.AllFilters.Where(o => o!= formProductFilterResult.BrandFilter).Where(o => o != null).ToList();
        }
    }
}
