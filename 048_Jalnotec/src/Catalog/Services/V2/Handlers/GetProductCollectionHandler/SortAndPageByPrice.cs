/*
 * Sorts the product list by regular unit price for sort codes 4 and 5 and cuts out the requested
 * page, at order 2300. It does nothing under list pricing or for any other sort code. When the
 * requested sort is not among result.SortOptions, it only pages. Otherwise it prices every product
 * in one pricing pipeline call, copies each price found onto the DTO's PriceToSortBy, orders by
 * that value and replaces ProductDtos with the page slice.
 */
using System.Linq;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("SortAndPageByPrice")]
    public sealed class SortAndPageByPrice : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<IPricingPipeline> pricingPipeline;
        private readonly TaxesSettings taxesSettings;

        public SortAndPageByPrice(
            Lazy<IPricingPipeline> pricingPipeline,
            TaxesSettings taxesSettings)
        {
            this.pricingPipeline = pricingPipeline;
            this.taxesSettings = taxesSettings;
        }

        public override int Order => 2300;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Under list pricing the list is passed on with no sorting or paging from this
            // handler.
            if (result.GetProductSettingsResult.PricingService == "List Price")
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!parameter.Sort.EqualsIgnoreCase("4") &&
                !parameter.Sort.EqualsIgnoreCase("5"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A price sort that the result does not offer is still paged, but in the order the
            // list already has.
            if (result.SortOptions == null || result.SortOptions.All(so => so.SortType != parameter.Sort))
            {
                result.ProductDtos = ApplyPaging(result.ProductDtos, result.Page, result.PageSize);
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // An empty list needs neither pricing nor paging.
            if (!result.ProductDtos.Any())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A single pipeline call prices every product, keyed by product id.
            var productPricingResult = pricingPipeline.Value.GetProductPricing(new GetProductPricingParameter(true)
            {
                PricingServiceParameters = result.ProductDtos.ToDictionary(o => o.Id, o => new Core.Interfaces.Plugins.Pricing.PricingServiceParameter(o.Id))
            });

            // ProductNotFound counts as success here; products missing from ProductPriceDtos keep
            // their PriceToSortBy as it was.
            if (productPricingResult.ResultCode != ResultCode.Success && productPricingResult.SubCode != SubCode.ProductNotFound)
            {
                return CreateErrorServiceResult(result, productPricingResult.SubCode, productPricingResult.Message);
            }

            // Prices include VAT only when VAT is enabled and displayed with VAT, alone or beside the price without it.
            var isDisplayIncludingVatCountry = taxesSettings.IsVatEnabled() &&
                                               (taxesSettings.VatPriceDisplay == VatPriceDisplayType.DisplayWithAndWithoutVat ||
                                                taxesSettings.VatPriceDisplay == VatPriceDisplayType.DisplayWithVat);

            foreach (var productDto in result.ProductDtos)
            {
                if (productPricingResult.ProductPriceDtos.TryGetValue(productDto.Id, out ProductPriceDto productPriceDto))
                {
                    productDto.PriceToSortBy = isDisplayIncludingVatCountry ? productPriceDto.UnitRegularPriceWithVat : productPriceDto.UnitRegularPrice;
                }
            }

            // Sort 4 is ascending and 5 descending; a product that cannot show a price or has none
            // sorts as 1000000 ascending and as 0 descending. Example: prices 5, none and 12 give
            // 5, 12, none ascending and 12, 5, none descending.
            var sorter = parameter.Sort.EqualsIgnoreCase("4")
                ? result.ProductDtos.OrderBy(o => o.CanShowPrice && o.PriceToSortBy != null ? o.PriceToSortBy.Value : 1000000)
                : result.ProductDtos.OrderByDescending(o => o.CanShowPrice && o.PriceToSortBy != null ? o.PriceToSortBy.Value : 0);

            result.ProductDtos = ApplyPaging(sorter, result.Page, result.PageSize);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static ICollection<ProductDto> ApplyPaging(IEnumerable<ProductDto> productDtos, int page, int pageSize)
        {
            // Page is 1-based: page 3 with page size 20 skips 40 products and returns products 41
            // to 60 as an array.
            return productDtos.Skip((page - 1) * pageSize).Take(pageSize).ToArray();
        }
    }
}
