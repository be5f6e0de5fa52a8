/*
 * Marks which price facets in the search result match the caller's price filters. When price
 * filters may not be shown, or the site's current currency is not the default one, it removes
 * price filtering from both the request and the result instead.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using IUnitOfWork = Jalnotec.Core.Interfaces.Data.IUnitOfWork;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PerformProductSearch
{
    public sealed class SetSelectedPriceRanges : IPipe<PerformProductSearchParameter, PerformProductSearchResult>
    {
        public int Order => 500;

        public PerformProductSearchResult Execute(IUnitOfWork unitOfWork, PerformProductSearchParameter parameter, PerformProductSearchResult result)
        {
            if (result.ProductSearchResult == null)
                return result;
            // Both the request's filters and the result's price range are cleared, so price facets
            // appear only in the default currency and only when allowed.
            if (!parameter.CanShowPriceFilters || !SiteContext.Current.CurrencyDto.IsDefault)
            {
                parameter.ProductSearchParameter.PriceFilters = null;
                result.ProductSearchResult.PriceRangeDto = null;
                return result;
            }
            if (parameter.ProductSearchParameter?.PriceFilters != null)
            {
                var priceRangeDto = result.ProductSearchResult.PriceRangeDto;
                if (priceRangeDto?.PriceFacets != null)
                {
                    // A facet is selected when its minimum amount, truncated toward zero to an
                    // int, is in the filter list. For example, a facet with MinimumAmount 49.99
                    // matches a filter value of 49.
                    foreach (var priceFacetDto in priceRangeDto.PriceFacets)
                        priceFacetDto.Selected = parameter.ProductSearchParameter.PriceFilters.Contains((int)priceFacetDto.MinimumAmount);
                }
            }
            return result;
        }
    }
}
