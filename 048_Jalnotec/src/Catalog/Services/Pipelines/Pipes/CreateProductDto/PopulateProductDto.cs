/*
 * Fills the core fields of the product DTO: detail URL, id, status flags, backorder permission,
 * currency symbol, sorted images and order line id. The detail URL is built from the style parent
 * when one exists, and a variant adds an option query argument naming itself. Whether the product
 * is a style parent is answered from a cache. The query for that runs only when the cache has no
 * value. The static URL builder is internal so that other code in the assembly can call it.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
	using Jalnotec.Catalog.Services.Pipelines.Parameters;
	using Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos;
	using Jalnotec.Catalog.Services.Pipelines.Results;
	using Jalnotec.Data.Entities.Dtos;

	public sealed class PopulateProductDto : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
	{
		private readonly ICacheManager cacheManager;
		private readonly ICatalogPathBuilder catalogPathBuilder;
		private readonly IProductUtilities productUtilities;

		public PopulateProductDto(ICacheManager cacheManager, ICatalogPathBuilder catalogPathBuilder, IProductUtilities productUtilities)
		{
			this.cacheManager = cacheManager;
			this.catalogPathBuilder = catalogPathBuilder;
			this.productUtilities = productUtilities;
		}

		public int Order => 300;

		public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
		{
			var siteContext = SiteContext.Current;

			// GetStyleParent's result is passed as parentProduct, so a variant's URL path is built
			// from its parent rather than from itself.
			var productDetailUrl = GetProductDetailUrl(
				this.catalogPathBuilder,
				unitOfWork,
				siteContext.WebsiteDto.Id,
				unitOfWork.GetTypedRepository<IProductRepository>().GetStyleParent(parameter.Product),
				parameter.Product,
				parameter.Category,
				parameter.Brand,
				parameter.ProductLine,
				parameter.MakeBrandUrl);
			// Adds the variant's ErpNumber to the parent's URL. For example, "/p/shirt" becomes
			// "/p/shirt?option=X1", and "/p/shirt?a=1" becomes "/p/shirt?a=1&option=X1".
			if (parameter.Product.StyleParentId.HasValue)
				productDetailUrl = productDetailUrl + (productDetailUrl.Contains("?") ? "&" : "?") + "option=" + parameter.Product.ErpNumber;

			result.ProductDto.Id = parameter.Product.Id;
			result.ProductDto.ProductDetailUrl = productDetailUrl;
			result.ProductDto.IsActive = this.productUtilities.IsActive(parameter.Product);
			result.ProductDto.IsDiscontinued = this.productUtilities.IsDiscontinued(parameter.Product);
			result.ProductDto.IsStyleProductParent = this.IsStyleProductParent(unitOfWork, parameter.Product);
			result.ProductDto.QuoteRequired = this.productUtilities.IsQuoteRequired(parameter.Product);
			result.ProductDto.AllowedAddToCart = parameter.GetProductSettingsResult.CanAddToCart;
			// Picks the pickup or delivery backorder setting by comparing the fulfillment method
			// string with PickUp's name. A discontinued product can never back order.
			result.ProductDto.CanBackOrder = (siteContext.FulfillmentMethod.Equals(FulfillmentMethod.PickUp.ToString()) ? parameter.GetProductSettingsResult.AllowBackOrderForPickup : parameter.GetProductSettingsResult.AllowBackOrderForDelivery) && !this.productUtilities.IsDiscontinued(parameter.Product);
			result.ProductDto.CanShowUnitOfMeasure = true;
			result.ProductDto.CurrencySymbol = siteContext.CurrencyDto.CurrencySymbol;
			// Images are sorted by SortOrder, lowest first.
			result.ProductDto.ProductImages = result.ProductDto.ProductImages.OrderBy(pi => pi.SortOrder).ToList();
			// Stays null when there is no price parameter or it has no order line.
			result.ProductDto.OrderLineId = parameter.GetProductPriceParameter?.OrderLine?.Id;

			return result;
		}

		/// <summary>
		/// The cached value, keyed by "IsStyleParent:" plus the product Id, is true when any
		/// product names this one as its StyleParentId.
		/// </summary>
		private bool IsStyleProductParent(IUnitOfWork unitOfWork, Product product) => this.cacheManager.Get("IsStyleParent:" + product.Id, () => unitOfWork.GetRepository<Product>().GetTable().Any(p => p.StyleParentId == product.Id), CacheIsStyleParent.CacheDurationForIsStyleParent);

		/// <summary>
		/// Picks one of three URL forms. A brand URL is used when a brand is given and makeBrandUrl
		/// is set. Otherwise a category path is used when the category is usable, and the canonical
		/// product path is the fallback. Each form uses the style parent if there is one.
		/// </summary>
		internal static string GetProductDetailUrl(ICatalogPathBuilder catalogPathBuilder, IUnitOfWork unitOfWork, Guid websiteId, Product parentProduct, Product product, ICategory category, Brand brand, ProductLine productLine, bool makeBrandUrl)
		{
			var productOrStyleParent = parentProduct ?? product;
			if (brand != null && makeBrandUrl)
			{
				// find the category relationship
				if (category == null)
				{
					// no category relationship established, get the category by way of path from the default catalog of the current website
					var categoryRepository = unitOfWork.GetTypedRepository<ICategoryRepository>();
					category = categoryRepository.GetDefaultCategory(productOrStyleParent.Id, websiteId);
				}

				// the name and url of the category and all our parent nodes are baked into the url
				return catalogPathBuilder.MakeBrandCatalogUrlPath(brand, productLine, category, productOrStyleParent); // this results in greater SEO value
			}

			// A category whose Id is Guid.Empty is treated the same as no category.
			if (category != null && category.Id != Guid.Empty)
			{
				// the name and url of the category and all our parent nodes are baked into the url
				return catalogPathBuilder.MakeCatalogUrlPath(category, productOrStyleParent); // this results in greater SEO value
			}

			return catalogPathBuilder.MakeCanonicalProductUrlPath(productOrStyleParent);
		}
	}
}
