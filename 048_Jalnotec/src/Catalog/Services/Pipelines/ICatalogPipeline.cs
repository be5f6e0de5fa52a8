#pragma warning disable 612
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services.Pipelines
{
    public interface ICatalogPipeline : ISingletonLifetime, IDependency
    {
        CanShowPriceResult CanShowPrice(CanShowPriceParameter parameter);

        /// <summary>
        /// Marked obsolete with a pointer elsewhere but still an interface member, so every
        /// implementation must still supply it.
        /// </summary>
        [System.Obsolete("Use IProductUtilities.CanConfigure(Product, bool) instead.")]
        CanConfigureResult CanConfigure(CanConfigureParameter parameter);

        CheckForReplacementResult CheckForReplacement(CheckForReplacementParameter parameter);

        ValidateAndReplaceProductResult ValidateAndReplaceProduct(ValidateAndReplaceProductParameter parameter);

        PerformProductSearchResult PerformProductSearch(PerformProductSearchParameter parameter);

        /// <summary>
        /// Its named replacement, PopulateAvailabilities, is declared further down in this same
        /// interface.
        /// </summary>
        [System.Obsolete("Use PopulateAvailabilities(PopulateAvailabilitiesParameter) instead.")]
        GetAvailabilityResult GetAvailability(GetAvailabilityParameter parameter);

        CreateProductDtosResult CreateProductDtos(CreateProductDtosParameter parameter);

        CreateProductDtoResult CreateProductDto(CreateProductDtoParameter parameter);

        GetRecentlyViewedProductsResult GetRecentlyViewedProducts(GetRecentlyViewedProductsParameter parameter);

        AddToRecentlyViewedProductsResult AddToRecentlyViewedProducts(AddToRecentlyViewedProductsParameter parameter);

        GetFrequentlyPurchasedProductsResult GetFrequentlyPurchasedProducts(GetFrequentlyPurchasedProductsParameter parameter);

        GetAlsoPurchasedProductsResult GetAlsoPurchasedProducts(GetAlsoPurchasedProductsParameter parameter);

        GetTopSellerProductsResult GetTopSellerProducts(GetTopSellerProductsParameter parameter);

        GetRecentlyPurchasedProductsResult GetRecentlyPurchasedProducts(GetRecentlyPurchasedProductsParameter parameter);

        PopulateProductStylesResult PopulateProductStyles(PopulateProductStylesParameter parameter);

        PopulateImagesResult PopulateImages(PopulateImagesParameter parameter);

        PopulateAvailabilitiesResult PopulateAvailabilities(PopulateAvailabilitiesParameter parameter);

        /// <summary>
        /// Each of these four builders returns a type named after the step plus a Result suffix,
        /// hence the doubled suffix; the step names mirror GetVmiLocationResult, GetVmiBinResult,
        /// GetVmiCountResult and GetVmiNoteResult from the Vmi service contracts.
        /// </summary>
        CreateGetVmiLocationResultResult CreateGetVmiLocationResult(CreateGetVmiLocationResultParameter parameter);

        CreateGetVmiBinResultResult CreateGetVmiBinResult(CreateGetVmiBinResultParameter parameter);

        CreateGetVmiCountResultResult CreateGetVmiCountResult(CreateGetVmiCountResultParameter parameter);

        CreateGetVmiNoteResultResult CreateGetVmiNoteResult(CreateGetVmiNoteResultParameter parameter);

        /// <summary>
        /// This is the member that the obsolete IProductRecommendationService.GetProductRssFeed
        /// names as its replacement; the item and variant steps below take separate parameter
        /// objects.
        /// </summary>
        GetProductRssFeedResult GetProductRssFeed(GetProductRssFeedParameter parameter);

        CreateProductRssFeedItemResult CreateProductRssFeedItem(CreateProductRssFeedItemParameter parameter);

        CreateProductRssFeedVariantResult CreateProductRssFeedVariant(CreateProductRssFeedVariantParameter parameter);

        CanAddToCartResult CanAddToCart(CanAddToCartParameter parameter);
    }
}
#pragma warning restore  612
