/*
 * Adds the price facet aggregation to the product search result when faceting is requested and
 * price faceting is enabled on the result. The aggregation is filtered by every active product
 * filter except the price range filter. Because the price selection is left out, the counts still
 * cover the other price buckets. The delegate is stored on PriceRangeAggregation and also
 * registered in AllAggregations under PriceRangeAggregationKey.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Plugins.Search.ElasticEntity;
using Jalnotec.Core.Plugins.Pipelines;

using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Indexing.Interfaces.Utilities;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

    using System.Collections.Generic;
    using System.Linq;

    public sealed class FormPriceRangeAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string PriceRangeAggregationKey = "prices";

        public int Order
        {
            get
            {
                return 1300;
            }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Unlike the brand and product line pipes, the switch here is the PriceFacetingEnabled
            // flag on the result rather than a catalog setting.
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !result.PriceFacetingEnabled)
            {
                return result;
            }

            var filters = GetFiltersWithoutPriceRangeFilter(result.FormProductFilterResult);
            var priceRangeAggregationFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.And);
            
            // Buckets come from terms on the price facet field, so they are the precomputed values
            // stored in that field, capped at MaximumPriceFacets.
            result.PriceRangeAggregation = (FilterAggregationDescriptor<ElasticsearchProduct> f) => f.Filter(fd => priceRangeAggregationFilter).Aggregations(ad => ad.Terms(PriceRangeAggregationKey, tt => tt.Field("priceFacet".ToCamelCase()).Size(parameter.MaximumPriceFacets)));
            result.AllAggregations.Add(PriceRangeAggregationKey, result.PriceRangeAggregation);

            return result;
        }

        /// <summary>
        /// Removes the price range filter and any nulls from AllFilters; for example, [brand,
        /// price] becomes [brand].
        /// </summary>
        internal static List<QueryContainer> GetFiltersWithoutPriceRangeFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult.AllFilters.Where(o => o!= formProductFilterResult.PriceRangeFilter).Where(o => o != null).ToList();
        }
    }
}
