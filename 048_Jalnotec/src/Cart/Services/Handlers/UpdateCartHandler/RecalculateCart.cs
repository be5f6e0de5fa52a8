/*
 * Reprices the cart through the pricing pipeline when an earlier step has set
 * result.RecalculateCart; updates asking for status Saved skip this work. Before pricing, it
 * records two flags on the result from the cart's restricted product IDs. One says whether any
 * promotion line is restricted, the other whether any regular line is. Pricing failures from
 * real-time pricing, real-time inventory or external connections are tolerated and the update
 * continues. Any other failure ends the chain with the pricing result's sub code and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
	[DependencyName("RecalculateCart")]
	public sealed class RecalculateCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
	{
		/// <summary>
		/// Lazy, so the utilities are only resolved when a recalculation actually runs.
		/// </summary>
		private readonly Lazy<ICustomerOrderUtilities> _customerOrderUtilities;
		private readonly IPricingPipeline _pricingPipeline;

		public RecalculateCart(Lazy<ICustomerOrderUtilities> customerOrderUtilities, IPricingPipeline pricingPipeline)
		{
			this._customerOrderUtilities = customerOrderUtilities;
			this._pricingPipeline = pricingPipeline;
		}

		public override int Order => 1000;

		public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
		{
			// Recalculation needs the flag set and a target status other than Saved (compared
			// without regard to case).
			if (!result.RecalculateCart || parameter.Status.EqualsIgnoreCase("Saved"))
				return NextHandler.Execute(unitOfWork, parameter, result);

			ICollection<Guid> restrictedProductsIds = this._customerOrderUtilities.Value.GetRestrictedProductIdsFromCart(result.GetCartResult.Cart);
			// Set true when at least one promotion-item line is for a restricted product.
			result.IsRestrictedProductRemovedFromCart = result.GetCartResult.Cart.OrderLines.Any(o => o.IsPromotionItem && restrictedProductsIds.Contains(o.ProductId));
			// Set true when at least one non-promotion line is for a restricted product.
			result.IsRestrictedProductExistInCart = result.GetCartResult.Cart.OrderLines.Any(o => !o.IsPromotionItem && restrictedProductsIds.Contains(o.ProductId));

			GetCartPricingResult getCartPricingResult = this._pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.GetCartResult.Cart));
			// For a tolerated sub code such as RealTimePricingTimedOut, the helper returns true,
			// so the condition is false. Execution then falls through, and the pricing result's
			// cart still replaces the current one.
			if (getCartPricingResult.ResultCode != ResultCode.Success && !GetCartPricingFailedInRealTimePricingOrRealTimeInventory(getCartPricingResult))
				return CreateErrorServiceResult(result, getCartPricingResult.SubCode, getCartPricingResult.Message);

			// Later handlers see the priced cart returned by the pipeline.
			result.GetCartResult.Cart = getCartPricingResult.Cart;
			return NextHandler.Execute(unitOfWork, parameter, result);
		}

		/// <summary>
		/// Returns true for exactly seven sub codes, covering real-time pricing, real-time
		/// inventory and external connection failures, and false for every other sub code.
		/// </summary>
		private bool GetCartPricingFailedInRealTimePricingOrRealTimeInventory(GetCartPricingResult getCartPricingResult)
		{
			switch (getCartPricingResult.SubCode)
			{
				case SubCode.RealTimePricingTimedOut:
				case SubCode.RealTimePricingFailed:
				case SubCode.RealTimeInventoryTimedOut:
				case SubCode.RealTimeInventoryCompleteFailure:
				case SubCode.ExternalConnectionQuotaReached:
				case SubCode.ExternalConnectionFailed:
				case SubCode.ExternalConnectionLogicFailed:
					return true;
				default:
					return false;
			}
		}
	}
}
