/*
 * Adds one price filter to AllFilters. Listed PriceFilters values become an OR of matches on the
 * PriceFacet field; otherwise a minimum or maximum price becomes a numeric range on Price. With
 * neither supplied, the result is returned untouched.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormPriceRangeFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 1000;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var priceFilters = parameter.ProductSearchParameter.PriceFilters;
            var minimumPrice = parameter.ProductSearchParameter.MinimumPrice;
            var maximumPrice = parameter.ProductSearchParameter.MaximumPrice;

            if (!PriceFiltersSupplied(priceFilters) && !MinOrMaxSupplied(minimumPrice, maximumPrice))
            {
                return result;
            }

            // PriceFilters win when both they and a minimum or maximum are supplied; the bounds
            // are then ignored.
            if (PriceFiltersSupplied(priceFilters))
            {
                // Each int is written with the invariant culture, so the field value does not
                // depend on the server's culture settings.
                var queries = priceFilters.Select(priceFilter => parameter.SearchQueryBuilder.MakeFieldQuery("PriceFacet".ToCamelCase(), priceFilter.ToString(CultureInfo.InvariantCulture))).ToList();
                result.PriceRangeFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);
            }
            else
            {
                // A missing bound is filled in: with only MaximumPrice 50 the range is 0.00 to 50,
                // and with only MinimumPrice 20 it is 20 to 1000000.
                minimumPrice ??= 0.00M;
                maximumPrice ??= 1000000M;
                result.PriceRangeFilter = parameter.SearchQueryBuilder.MakeNumericRangeQuery("Price".ToCamelCase(), minimumPrice.Value, maximumPrice.Value);
            }

            result.AllFilters.Add(result.PriceRangeFilter);

            return result;
        }

        private static bool PriceFiltersSupplied(ICollection<int> priceFilters) => priceFilters != null && priceFilters.Count > 0;

        private static bool MinOrMaxSupplied(decimal? minimumPrice, decimal? maximumPrice) => minimumPrice != null || maximumPrice != null;
    }
}
