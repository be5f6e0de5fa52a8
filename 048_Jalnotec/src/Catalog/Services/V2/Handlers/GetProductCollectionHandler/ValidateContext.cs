/*
 * Checks product settings and combinations of request flags at order 600, before the data-building
 * handlers. Checks run in a fixed order, and the first one that fails returns an error result
 * without calling the next handler. Only when every check passes are the fetched settings stored
 * on the result, where later handlers such as SortAndPageByPrice read PricingService.
 */
using System;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Catalog.Services.IProductService productService;
        private readonly PerformanceSettings performanceSettings;
        private readonly Lazy<WidgetsSettings> widgetSettings;

        public ValidateContext(
            Catalog.Services.IProductService productService,
            PerformanceSettings performanceSettings,
            Lazy<WidgetsSettings> widgetSettings)
        {
            this.productService = productService;
            this.performanceSettings = performanceSettings;
            this.widgetSettings = widgetSettings;
        }

        public override int Order => 600;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Settings are fetched on each call; a failed fetch passes its own sub code and
            // message through.
            var productSettingsResult = productService.GetSettings(new GetSettingsParameter());

            if (productSettingsResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, productSettingsResult.SubCode, productSettingsResult.Message);
            }

            // Users who may not see products get Forbidden before any parameter is checked.
            if (!productSettingsResult.CanSeeProducts)
            {
                return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // Unless OverrideProductV1 is set, pricing must be list price or real-time, and
            // inventory must be real-time. Example: PricingService "Custom" with RealTimePricing
            // on and RealTimeInventory off fails on inventory.
            if (!performanceSettings.OverrideProductV1)
            {
                if ((!productSettingsResult.PricingService.EqualsIgnoreCase("List Price") && !productSettingsResult.RealTimePricing) || !productSettingsResult.RealTimeInventory)
                {
                    return CreateErrorServiceResult(
                        result,
                        SubCode.InvalidConfiguration,
                        "To use the V2 Products api you must use list pricing or enable real time pricing, and enable real time inventory. If you are using standard jalnotec pricing, select the standard Jalnotec real time pricing service which in turn calls the standard Jalnotec pricing logic. If you are using standard jalnotec inventory select the Jalnotec real time inventory service which in turn calls the standard jalnotec inventory logic.");
                }
            }

            // Including subcategory products needs a category to start from.
            if (parameter.IncludeProductsInSubCategories)
            {
                if (parameter.CategoryId == null)
                {
                    return CreateErrorServiceResult(result, SubCode.RequiredParameterIsMissing, "IncludeProductsInSubCategories requires CategoryId to be specified");
                }
            }

            // Hidden products can be fetched only by explicit ids; a null or empty id list both
            // fail.
            if (parameter.GetHiddenProducts && parameter.ProductIds.IsNullOrEmpty())
            {
                return CreateErrorServiceResult(result, SubCode.RequiredParameterIsMissing, "GetHiddenProducts requires ProductIds to be specified");
            }

            // Any of the three attribute filters needs attributes to be loaded.
            if ((parameter.GetProductDataParameter.FilterForIsFilterAttributes || parameter.GetProductDataParameter.FilterForIsComparableAttributes || parameter.GetProductDataParameter.FilterForIncludeOnProductAttributes) && !parameter.GetProductDataParameter.GetAttributes)
            {
                return CreateErrorServiceResult(result, SubCode.RequiredParameterIsMissing, "IncludeAttributes requires expanding attributes");
            }

            // Top-seller category or persona ids are only accepted with the top sellers filter.
            if (!parameter.TopSellersCategoryIds.IsNullOrEmpty() || !parameter.TopSellersPersonaIds.IsNullOrEmpty())
            {
                if (!parameter.GetTopSellers)
                {
                    return CreateErrorServiceResult(result, SubCode.RequiredParameterIsMissing, "TopSellersCategoryIds and TopSellersPersonaIds requires filter for topsellers");
                }
            }

            // WidgetsSettings is resolved lazily, so it is read only for also purchased requests,
            // which need dynamic recommendations enabled.
            if (parameter.GetAlsoPurchased)
            {
                if (!widgetSettings.Value.EnableDynamicRecommendations)
                {
                    return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.InvalidConfiguration);
                }
            }

            // A cart id is only meaningful to the also purchased filter.
            if (parameter.CartId.HasValue)
            {
                if (!parameter.GetAlsoPurchased)
                {
                    return CreateErrorServiceResult(result, SubCode.RequiredParameterIsMissing, "CartId requires filter for alsopurchased");
                }
            }

            // These filters build their own product list, so explicit ERP numbers are rejected.
            if (parameter.GetFrequentlyPurchased || parameter.GetRecentlyPurchased || parameter.GetRecentlyViewed)
            {
                if (!parameter.ProductErpNumbers.IsNullOrEmpty())
                {
                    return CreateErrorServiceResult(result, SubCode.RequiredParameterIsMissing, "You must not specify ProductNumbers when you specify the frequentlypurchased, recentlypurchased or recentlyviewed filter");
                }
            }

            // These filters pick their own products, so explicit product ids are rejected.
            if (parameter.GetAlsoPurchased || parameter.GetTopSellers || parameter.GetSiteCrossSells)
            {
                if (!parameter.ProductIds.IsNullOrEmpty())
                {
                    return CreateErrorServiceResult(result, SubCode.RequiredParameterIsMissing, "You must not specify ProductIds when you specify the alsopurchased, topsellers or sitecrosssells filter");
                }
            }

            result.GetProductSettingsResult = productSettingsResult;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
