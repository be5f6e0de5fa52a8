/*
 * Adds the price facet aggregation to result.AllAggregations under priceFacet when faceted
 * searches are requested and price faceting is enabled. The aggregation filters by every active
 * product filter except the price range filter, then counts terms in the price facet field.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormPriceRangeAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string PriceRangeAggregationKey = "priceFacet";
        public int Order => 1800;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !result.PriceFacetingEnabled)
            {
                return result;
            }

            // Leaving out the price range filter keeps the price buckets from being narrowed to
            // the range already chosen, so other ranges still get counts.
            var priceRangeAggregationFilters = GetFiltersWithoutPriceRangeFilter(result.FormProductFilterResult);
            var priceRangeAggregationFilter = result.SearchQueryBuilder.MakeBooleanQuery(priceRangeAggregationFilters);
            // The bucket count comes from parameter.MaximumPriceFacets rather than from the
            // general settings used for attribute facets.
            result.PriceRangeAggregation = f => f.WithFilter(fd => priceRangeAggregationFilter).WithAggregations(
                ad => ad.WithTerm(PriceRangeAggregationKey, cd => cd.WithField("PriceFacet".ToCamelCase()).WithSize(parameter.MaximumPriceFacets)));

            result.AllAggregations.Add(PriceRangeAggregationKey, result.PriceRangeAggregation);

            return result;
        }

        /// <summary>
        /// Drops the current PriceRangeFilter entry and any null entries from AllFilters and keeps
        /// the rest in order.
        /// </summary>
        internal static List<SearchQuery> GetFiltersWithoutPriceRangeFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult.AllFilters.Where(o => o != formProductFilterResult.PriceRangeFilter).Where(o => o != null).ToList();
        }
    }
}
