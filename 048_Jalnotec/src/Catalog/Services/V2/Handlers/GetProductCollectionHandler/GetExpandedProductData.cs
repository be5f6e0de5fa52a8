/*
 * Loads full product data from the product repository and turns it into the result's product DTOs.
 * The products come either from an explicit ID list, or from the search hits plus the variant IDs
 * that GetMissingVariants puts in AdditionalProductIds. Execute first sets flags and the ID list
 * on parameter.GetProductDataParameter, then stores the repository's answer in
 * result.GetProductDataResult, which ProductToDto and the rule check use as lookup tables.
 * Explicit IDs replace ProductDtos, additional IDs are appended to it, and either case collapses
 * paging to one page with a fixed sort. DTOs flagged CantBuy are then re-checked by the visibility
 * rules engine, and every return path calls the next handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Parameters;
using Jalnotec.Data.Services.Utilities;
using Jalnotec.Public.Core.Extensions;
using System.Runtime.InteropServices;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("GetExpandedProductData")]
    public sealed class GetExpandedProductData : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        /// <summary>
        /// All dependencies are Lazy, so none is resolved when Execute returns early on an empty
        /// request. The path builder, currency and translation services are resolved only once
        /// ProductToDto builds a DTO.
        /// </summary>
        private readonly Lazy<SearchGeneralSettings> searchGeneralSettings;
        private readonly Lazy<ICatalogPathBuilder> catalogPathBuilder;
        private readonly Lazy<ICurrencyFormatProvider> currencyFormatProvider;
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly Lazy<CatalogGeneralSettings> catalogGeneralSettings;
        private readonly Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine;

        public GetExpandedProductData(
            Lazy<SearchGeneralSettings> searchGeneralSettings,
            Lazy<ICatalogPathBuilder> catalogPathBuilder,
            Lazy<ICurrencyFormatProvider> currencyFormatProvider,
            Lazy<ITranslationLocalizer> translationLocalizer,
            Lazy<CatalogGeneralSettings> catalogGeneralSettings,
            Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine)
        {
            this.searchGeneralSettings = searchGeneralSettings;
            this.catalogPathBuilder = catalogPathBuilder;
            this.currencyFormatProvider = currencyFormatProvider;
            this.translationLocalizer = translationLocalizer;
            this.catalogGeneralSettings = catalogGeneralSettings;
            this.productVisibilityRulesEngine = productVisibilityRulesEngine;
        }

        /// <summary>
        /// 1800 is higher than the Order of GetMissingVariants (1510), ProcessSearchResults (1600)
        /// and PopulateContextData (1700).
        /// </summary>
        public override int Order => 1800;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // There is nothing to expand when there are no explicit IDs, no DTOs and no additional
            // variant IDs, so the repository is not queried.
            if (parameter.ProductIds.IsNullOrEmpty() && result.ProductDtos.IsNullOrEmpty() && result.AdditionalProductIds.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            parameter.GetProductDataParameter.GetHiddenProducts = parameter.GetHiddenProducts;
            parameter.GetProductDataParameter.GetBrands = this.catalogGeneralSettings.Value.EnableBrands;
            parameter.GetProductDataParameter.GetImages = true;
            parameter.GetProductDataParameter.GetAttributes = true;
            // Customer-specific product data is requested only when the site context has a
            // bill-to.
            parameter.GetProductDataParameter.GetCustomerProducts = parameter.SiteContext.BillTo != null;
            // With no explicit IDs, the list is the search hits followed by the additional IDs,
            // and a null source counts as empty. Distinct then drops repeats: hits {A, B} with
            // additional {B, C} give {A, B, C}.
            parameter.GetProductDataParameter.ProductIds = (parameter.ProductIds.IsNullOrEmpty()
                                                               ? (result.ProductSearchResult.Products?.Select(x => x.Id) ?? new List<Guid>()).Concat(result.AdditionalProductIds ?? new List<Guid>()).ToList()
                                                               : parameter.ProductIds).Distinct();
            parameter.GetProductDataParameter.GetRuleManager = true;
            parameter.GetProductDataParameter.WebsiteSpecificAttributes = this.searchGeneralSettings.Value.WebsiteSpecificAttributes;
            // Every later step, including ProductToDto and the rule-manager lookup below, reads
            // its products, images, units, brands, product lines, customer products, rule managers
            // and clauses from this stored result.
            result.GetProductDataResult = unitOfWork.GetTypedRepository<IProductRepository>().GetProductData(parameter.GetProductDataParameter);
            // For an explicit ID request, ProductDtos is rebuilt from the loaded products alone.
            // The DTOs follow the order of Products.Values, not of parameter.ProductIds, and an ID
            // the repository did not return yields no DTO.
            if (!parameter.ProductIds.IsNullOrEmpty())
            {
                HashSet<Guid> productIds = parameter.ProductIds.ToHashSet();
                result.ProductDtos = result.GetProductDataResult.Products.Values.Where(o => productIds.Contains(o.Id))
                                             .Select(product => this.ProductToDto(product, result, parameter)).ToArray();
                // The collection is presented as one unpaged list with sort type "1". TotalCount
                // and PageSize both equal the DTO count, so 5 DTOs give TotalCount 5, PageSize 5
                // and TotalPages 1.
                result.SortOptions = new List<SortOrderDto>(1)
                    {
                        new SortOrderDto
                                    {
                                        SortType = "1"
                                    }
                    };
                result.SortOrder = "1";
                result.TotalCount = result.ProductDtos.Count;
                result.PageSize = result.ProductDtos.Count;
                result.TotalPages = 1;
                // These freshly built DTOs receive site-context data here, from the product
                // settings already held in GetProductSettingsResult.
                foreach (ProductDto productDto in result.ProductDtos)
                {
                    Utilities.GetProductDataUtilities.PopulateContextData(result.GetProductSettingsResult, parameter.SiteContext, productDto);
                }
            }

            // Additional variant IDs become DTOs, get context data and are appended after the
            // existing ProductDtos, so earlier entries keep their positions. Paging is then
            // recomputed over the combined list: 24 hits plus 3 variants give TotalCount 27,
            // PageSize 27 and TotalPages 1.
            if (!result.AdditionalProductIds.IsNullOrEmpty())
            {
                HashSet<Guid> productIds = result.AdditionalProductIds.ToHashSet();
                var productDtos = result.GetProductDataResult.Products.Values
                    .Where(o => productIds.Contains(o.Id))
                    .Select(product => this.ProductToDto(product, result, parameter))
                    .ToList();
                foreach (ProductDto productDto in productDtos)
                {
                    Utilities.GetProductDataUtilities.PopulateContextData(result.GetProductSettingsResult, parameter.SiteContext, productDto);
                }
                result.ProductDtos = result.ProductDtos.Concat(productDtos).ToArray();
                result.SortOptions = new List<SortOrderDto>(1)
                    {
                        new SortOrderDto
                        {
                            SortType = "1"
                        }
                    };
                result.SortOrder = "1";
                result.TotalCount = result.ProductDtos.Count;
                result.PageSize = result.ProductDtos.Count;
                result.TotalPages = 1;
            }

            // The visibility rules engine receives bill-to then ship-to as its argument list for
            // every product it re-checks.
            var parameters = new List<object> { parameter.SiteContext.BillTo, parameter.SiteContext.ShipTo };
            foreach (var productDto in result.ProductDtos)
            {
                // Only DTOs already marked CantBuy whose product was loaded are re-evaluated; all
                // other DTOs keep their flags.
                if (productDto.CantBuy && result.GetProductDataResult.Products.TryGetValue(productDto.Id, out var product))
                {
                    if (product.RuleManagerId.HasValue)
                    {
                        // The rule manager and its clauses are attached to the product entity
                        // before the engine runs. A missing manager sets RuleManager to null,
                        // missing clauses leave the manager's clauses as they were, and a product
                        // without RuleManagerId is passed to the engine untouched.
                        product.RuleManager = result.GetProductDataResult.RuleManagers.NullableGetValueOrDefault(product.RuleManagerId.Value, null);
                        if (product.RuleManager != null)
                        {
                            var ruleClauses = result.GetProductDataResult.RuleClauses.NullableGetValueOrDefault(product.RuleManagerId.Value, null);
                            if (ruleClauses != null)
                            {
                                product.RuleManager.RuleClauses = ruleClauses;
                            }
                        }
                    }
                    // The engine's answer replaces the flag, so a product can become buyable again
                    // at this point.
                    productDto.CantBuy = this.productVisibilityRulesEngine.Value.Execute(product, parameters);
                    // The re-evaluated CantBuy can only take away what the cart check allowed.
                    productDto.CanAddToCart = productDto.CanAddToCart && !productDto.CantBuy;
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private ProductDto ProductToDto(Product product, GetProductCollectionResult result, GetProductCollectionParameter parameter)
        {
            // Each per-product lookup falls back to null when its key is absent, so a product with
            // no images, units, brand, product line or customer product still becomes a DTO.
            return new ProductDto(
                product,
                result.GetProductDataResult.ProductImages.NullableGetValueOrDefault(product.Id, null),
                result.GetProductDataResult.ProductUnitOfMeasures.NullableGetValueOrDefault(product.Id, null),
                result.GetProductDataResult.Brands.NullableGetValueOrDefault(product.BrandId, null),
                result.GetProductDataResult.ProductLines.NullableGetValueOrDefault(product.ProductLineId, null),
                result.GetProductDataResult.CustomerProducts.NullableGetValueOrDefault(product.Id, null),
                result.GetProductDataResult.TranslationProperties,
                parameter.SiteContext,
                this.catalogPathBuilder.Value,
                this.currencyFormatProvider.Value,
                this.translationLocalizer.Value);
        }
    }
}
