/*
 * Adds the product line facet aggregation to the product search result when faceting is requested.
 * The catalog EnableBrands setting is also checked, so product lines are counted only when brands
 * are enabled. The aggregation is filtered by every active product filter except the product line
 * filter, so the counts still show the other product lines. The delegate is stored on
 * ProductLineAggregation and also registered in AllAggregations under ProductLineAggregationKey.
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

    public sealed class FormProductLineAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public const string ProductLineAggregationKey = "productlines";

        public FormProductLineAggregation(CatalogGeneralSettings catalogGeneralSettings)
        {
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public int Order
        {
            get
            {
                return 1175;
            }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // This uses the same gate as the brand pipe: turning EnableBrands off also removes the
            // product line facet.
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !catalogGeneralSettings.EnableBrands)
            {
                return result;
            }

            var filters = GetFiltersWithoutProductLineFilter(result.FormProductFilterResult);

            var productLineAggregationFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.And);

            // The product line buckets are capped by MaximumCategoryFacets, the same limit the
            // brand facet uses.
            result.ProductLineAggregation = (FilterAggregationDescriptor<ElasticsearchProduct> f) => f.Filter(fd => productLineAggregationFilter).Aggregations(ad => ad.Terms(ProductLineAggregationKey, tt => tt.Field("productLineFacet".ToCamelCase()).Size(parameter.MaximumCategoryFacets)));
            result.AllAggregations.Add(ProductLineAggregationKey, result.ProductLineAggregation);

            return result;
        }

        /// <summary>
        /// Removes the product line filter and any nulls from AllFilters; the brand filter and all
        /// others are kept.
        /// </summary>
        private static List<QueryContainer> GetFiltersWithoutProductLineFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult.AllFilters.Where(o => o!= formProductFilterResult.ProductLineFilter).Where(o => o != null).ToList();
        }
    }
}
