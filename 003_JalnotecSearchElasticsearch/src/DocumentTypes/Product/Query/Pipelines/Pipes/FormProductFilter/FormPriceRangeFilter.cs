/*
 * Forms the price filter from the search parameter, either as an OR of exact price facet values or
 * as a numeric range on Price. The filter is added to AllFilters for CombineFilters.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormPriceRangeFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 800;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var priceFilters = parameter.ProductSearchParameter.PriceFilters;
            decimal? minimumPrice = parameter.ProductSearchParameter.MinimumPrice;
            decimal? maximumPrice = parameter.ProductSearchParameter.MaximumPrice;
            // When there are no facet values and no minimum or maximum, no price filter is made.
            if (!PriceFiltersSupplied(priceFilters) && !MinOrMaxSupplied(minimumPrice, maximumPrice))
            {
                return result;
            }
            // Facet values take precedence: when both facet values and a minimum or maximum are
            // supplied, the minimum and maximum are ignored.
            if (PriceFiltersSupplied(priceFilters))
            {
                // Each int is formatted with the invariant culture, so the field value does not
                // depend on the thread culture; for example, facet values 1 and 3 give two
                // PriceFacet queries joined by OR.
                List<QueryContainer> queries = priceFilters.Select(priceFilter => parameter.ElasticsearchQueryBuilder.MakeFieldQuery("PriceFacet".ToCamelCase(), priceFilter.ToString(CultureInfo.InvariantCulture))).ToList();
                result.PriceRangeFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(queries, Operation.OR);
            }
            else
            {
                // A missing bound falls back to 0 or 1000000, so a minimum of 50 on its own
                // becomes the range 50 to 1000000.
                minimumPrice = minimumPrice ?? 0;
                maximumPrice = maximumPrice ?? 1000000;
                result.PriceRangeFilter = parameter.ElasticsearchQueryBuilder.MakeNumericRangeQuery<ElasticsearchProduct>("Price".ToCamelCase(), minimumPrice, maximumPrice);
            }
            result.AllFilters.Add(result.PriceRangeFilter);
            return result;
        }

        private static bool PriceFiltersSupplied(ICollection<int> priceFilters)
        {
            return priceFilters != null && priceFilters.Count > 0;
        }

        private static bool MinOrMaxSupplied(decimal? minimumPrice, decimal? maximumPrice)
        {
            return minimumPrice != null || maximumPrice != null;
        }
    }
}
