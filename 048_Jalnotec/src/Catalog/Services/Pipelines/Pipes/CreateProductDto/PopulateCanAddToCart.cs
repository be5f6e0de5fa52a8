/*
 * Sets the cart flags on the product DTO being built: inventory tracking, whether it can be added
 * to cart, and the quantity and detail-view flags that follow from that. The base cart decision
 * comes from the catalog pipeline's CanAddToCart. When the DTO is already marked CantBuy, the
 * visibility rules engine checks CantBuy again against the current bill-to and ship-to. Its Order
 * of 600 falls between the configure/price pipe (500) and the wishlist pipe (700).
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.RulesEngine;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
	using Jalnotec.Core.Context;

	public sealed class PopulateCanAddToCart : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
	{
		private readonly IProductUtilities productUtilities;
		/// <summary>
		/// Read through Value only inside the CantBuy branch, so products not flagged CantBuy never
		/// create the engine.
		/// </summary>
		private readonly Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine;
		private readonly ICatalogPipeline catalogPipeline;

		public PopulateCanAddToCart(IProductUtilities productUtilities, Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine, ICatalogPipeline catalogPipeline)
		{
			this.productUtilities = productUtilities;
			this.productVisibilityRulesEngine = productVisibilityRulesEngine;
			this.catalogPipeline = catalogPipeline;
		}

		public int Order => 600;

		public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
		{
			// When GetProductAvailabilityParameter is null, both the configuration and the order
			// line are passed as null.
			result.ProductDto.TrackInventory = this.productUtilities.GetConfiguredTrackInventory(parameter.Product, parameter.GetProductAvailabilityParameter?.Configuration, parameter.GetProductAvailabilityParameter?.OrderLine);
			var canAddToCartResult = this.catalogPipeline.CanAddToCart(new CanAddToCartParameter(result.ProductDto, parameter.GetProductSettingsResult, parameter.IgnoreIsConfigured));
			PipelineHelper.VerifyResults(canAddToCartResult);
			result.ProductDto.CanAddToCart = canAddToCartResult.CanAddToCart;

			// The rules engine may turn an existing CantBuy back to false, but a false CantBuy is
			// never set to true here.
			if (result.ProductDto.CantBuy)
			{
				var customers = new List<object> { SiteContext.Current.BillTo, SiteContext.Current.ShipTo };
				result.ProductDto.CantBuy = this.productVisibilityRulesEngine.Value.Execute(parameter.Product, customers);

				// With IgnoreCantBuy set, CanAddToCart keeps the pipeline's answer even when
				// CantBuy stays true; otherwise true and CantBuy true gives false.
				if (!parameter.IgnoreCantBuy)
					result.ProductDto.CanAddToCart = canAddToCartResult.CanAddToCart && !result.ProductDto.CantBuy;
			}

			// CanEnterQuantity always equals CanAddToCart, and CanViewDetails is always its
			// inverse.
			result.ProductDto.CanEnterQuantity = result.ProductDto.CanAddToCart;
			result.ProductDto.CanViewDetails = !result.ProductDto.CanAddToCart;

			return result;
		}

	}
}
