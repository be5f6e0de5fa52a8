/*
 * Exposes catalog operations as one method each, and every method does the same thing: it builds a
 * new, empty result of the matching type and passes it with the caller's parameter to the injected
 * factory's ExecutePipeline, returning what that call returns. No operation logic lives here; what
 * happens for an operation depends on what the factory runs for that parameter and result pair.
 * The only state is the factory reference set in the constructor, so calls do not depend on each
 * other's order and no result object is reused between calls.
 */
using System;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines
{
    public sealed class CatalogPipeline : ICatalogPipeline, ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Set only by the constructor and read by every operation; it is the class's only state.
        /// </summary>
        private IPipeAssemblyFactory pipeAssemblyFactory;

		/// <summary>
		/// Stores the factory without a null check, so a null argument shows up only on the first
		/// operation call, as a NullReferenceException.
		/// </summary>
		public CatalogPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
		}

		/// <summary>
		/// Each call creates a fresh result, so values filled in for one request never leak into
		/// the next; every method below follows this pattern.
		/// </summary>
		public CanShowPriceResult CanShowPrice(CanShowPriceParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CanShowPriceResult());

		/// <summary>
		/// The Obsolete attribute points callers to IProductUtilities.CanConfigure, but the call
		/// still runs the pipeline like the other operations.
		/// </summary>
		[Obsolete("Use IProductUtilities.CanConfigure(Product, bool) instead.")]
		public CanConfigureResult CanConfigure(CanConfigureParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CanConfigureResult());

		public CheckForReplacementResult CheckForReplacement(CheckForReplacementParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CheckForReplacementResult());

		public ValidateAndReplaceProductResult ValidateAndReplaceProduct(ValidateAndReplaceProductParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new ValidateAndReplaceProductResult());

		public PerformProductSearchResult PerformProductSearch(PerformProductSearchParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new PerformProductSearchResult());

		/// <summary>
		/// Superseded by PopulateAvailabilities, whose result holds availability entries keyed by
		/// Guid instead of this result's single AvailabilityDto.
		/// </summary>
		[Obsolete("Use PopulateAvailabilities(PopulateAvailabilitiesParameter) instead.")]
		public GetAvailabilityResult GetAvailability(GetAvailabilityParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAvailabilityResult());

		/// <summary>
		/// The plural form returns product lists and an id ordering list, while CreateProductDto
		/// returns a single ProductDto.
		/// </summary>
		public CreateProductDtosResult CreateProductDtos(CreateProductDtosParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateProductDtosResult());

		public CreateProductDtoResult CreateProductDto(CreateProductDtoParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateProductDtoResult());

		public GetRecentlyViewedProductsResult GetRecentlyViewedProducts(GetRecentlyViewedProductsParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetRecentlyViewedProductsResult());

        public AddToRecentlyViewedProductsResult AddToRecentlyViewedProducts(AddToRecentlyViewedProductsParameter parameter) =>
            this.pipeAssemblyFactory.ExecutePipeline(parameter, new AddToRecentlyViewedProductsResult());

		public GetFrequentlyPurchasedProductsResult GetFrequentlyPurchasedProducts(GetFrequentlyPurchasedProductsParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetFrequentlyPurchasedProductsResult());

		public GetAlsoPurchasedProductsResult GetAlsoPurchasedProducts(GetAlsoPurchasedProductsParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAlsoPurchasedProductsResult());

		public GetTopSellerProductsResult GetTopSellerProducts(GetTopSellerProductsParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetTopSellerProductsResult());

		public GetRecentlyPurchasedProductsResult GetRecentlyPurchasedProducts(GetRecentlyPurchasedProductsParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetRecentlyPurchasedProductsResult());

		public PopulateProductStylesResult PopulateProductStyles(PopulateProductStylesParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new PopulateProductStylesResult());

		public PopulateImagesResult PopulateImages(PopulateImagesParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new PopulateImagesResult());

		public PopulateAvailabilitiesResult PopulateAvailabilities(PopulateAvailabilitiesParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new PopulateAvailabilitiesResult());

		/// <summary>
		/// The four Vmi operations share a shape: each result holds one nested Get...Result
		/// property that starts null and stays null unless something the factory runs assigns it.
		/// </summary>
		public CreateGetVmiLocationResultResult CreateGetVmiLocationResult(CreateGetVmiLocationResultParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetVmiLocationResultResult());

		public CreateGetVmiBinResultResult CreateGetVmiBinResult(CreateGetVmiBinResultParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetVmiBinResultResult());

		public CreateGetVmiCountResultResult CreateGetVmiCountResult(CreateGetVmiCountResultParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetVmiCountResultResult());

		public CreateGetVmiNoteResultResult CreateGetVmiNoteResult(CreateGetVmiNoteResultParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetVmiNoteResultResult());

		/// <summary>
		/// GetProductRssFeed fills a feed-wide result, while the two calls below build one feed
		/// item or one variant at a time.
		/// </summary>
		public GetProductRssFeedResult GetProductRssFeed(GetProductRssFeedParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetProductRssFeedResult());

		public CreateProductRssFeedItemResult CreateProductRssFeedItem(CreateProductRssFeedItemParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateProductRssFeedItemResult());

		public CreateProductRssFeedVariantResult CreateProductRssFeedVariant(CreateProductRssFeedVariantParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateProductRssFeedVariantResult());

		public CanAddToCartResult CanAddToCart(CanAddToCartParameter parameter) =>
			this.pipeAssemblyFactory.ExecutePipeline(parameter, new CanAddToCartResult());
	}
}
